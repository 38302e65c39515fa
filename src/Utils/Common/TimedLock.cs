using System;
using System.Threading;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// A lock that gives up with a TimeoutException instead of waiting forever; Dispose releases it.
    /// </summary>
    public sealed class TimedLock : IDisposable
    {
        private static readonly TimeSpan m_timeout = TimeSpan.FromSeconds(10);

        private readonly object m_target;

        private TimedLock(object target)
        {
            m_target = target;
        }

        public static TimedLock Lock(object target)
        {
            if (!Monitor.TryEnter(target, m_timeout))
            {
                throw new TimeoutException($"Could not take the lock within {m_timeout.TotalSeconds} seconds.");
            }
            return new TimedLock(target);
        }

        public void Dispose()
        {
            Monitor.Exit(m_target);
        }
    }
}
