/*
 * Holds new-email event data. Each entry fixes its direction, known and read flags, timestamp and
 * email at construction, and the list type bundles the entries for one raise.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Email;

namespace PELDEBEX.Client.Framework.Email.Action.EventArgs
{
    public class NewEmailEventArgs : System.EventArgs
    {
        public NewEmailEventArgs(EmailDirection direction, bool isKnown, EmailItem email, bool isRead, DateTime timestamp)
        {
            Direction = direction;
            IsKnown = isKnown;
            Email = email;
            IsRead = isRead;
            Timestamp = timestamp;
        }

        public EmailDirection Direction { get; }

        public bool IsKnown { get; }

        public EmailItem Email { get; }

        public bool IsRead { get; }

        public DateTime Timestamp { get; }

        /// <summary>
        /// Settable so that a calendar can be attached after construction; it stays null when the
        /// server item had none, as the tests check.
        /// </summary>
        public CalendarItem UpdatedCalendar { get; set; }
    }

    public class NewEmailEventArgsList : System.EventArgs
    {
        public NewEmailEventArgsList(IList<NewEmailEventArgs> items)
        {
            Items = items;
        }

        public IList<NewEmailEventArgs> Items { get; }
    }
}
