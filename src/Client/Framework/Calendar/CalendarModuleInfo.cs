/*
 * Defines the calendar synchronization event name and the argument that carries one calendar
 * change: the message type, the owning user's id and the CalendarItem, all set in the constructor
 * and get-only.
 */
using System;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Core;

namespace PELDEBEX.Client.Framework.Calendar
{
    public static class CalendarModuleInfo
    {
        public const string CalendarSynchronizeChanged = "Calendar.CalendarSynchronizeChanged";
    }

    public class SynchronizeCalendarArgs : System.EventArgs
    {
        public SynchronizeCalendarArgs(EntityMessageType messageType, Guid ownerUserId, CalendarItem calendar)
        {
            MessageType = messageType;
            OwnerUserId = ownerUserId;
            Calendar = calendar;
        }

        public EntityMessageType MessageType { get; }

        public Guid OwnerUserId { get; }

        public CalendarItem Calendar { get; }
    }
}
