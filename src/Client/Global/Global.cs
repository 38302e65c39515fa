using System;

namespace PELDEBEX.Client.Global
{
    /// <summary>
    /// Client-wide settings.
    /// </summary>
    public static class Global
    {
        public static bool IsFinishedLoading { get; set; }

        public static bool ShowInternalPhoneCalls { get; set; }

        public static Guid LoginUserId { get; set; }

        /// <summary>Seconds a batch of list views is held at most before it is published.</summary>
        public static double MessageMaxCachedTime { get; set; } = 5;

        /// <summary>Seconds of quiet after which a batch is published early.</summary>
        public static double MessageTimeCheckInterval { get; set; } = 1;
    }
}
