/*
 * Server-side shape of a calendar change; its three settable properties match the constructor of
 * SynchronizeCalendarArgs.
 */
using System;
using PELDEBEX.ServerCluster.Core;

namespace PELDEBEX.ServerCluster.Calendar
{
    public class CalendarClientRecord
    {
        public EntityMessageType MessageType { get; set; }

        public Guid OwnerUserId { get; set; }

        public CalendarItem Calendar { get; set; }
    }

    public class CalendarItem
    {
    }
}
