/*
 * Describes the JSON of an email message: a list of items, each holding the new-mail details, the
 * email and a calendar that may be absent. ClientEvent turns each item into one NewEmailEventArgs,
 * as the tests show, and leaves UpdatedCalendar null when Calendar is missing.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Calendar;

namespace PELDEBEX.ServerCluster.Email
{
    public class EmailClientRecord
    {
        public IList<EmailClientRecordItem> Items { get; set; }
    }

    public class EmailClientRecordItem
    {
        public EmailItemNew ItemNew { get; set; }

        public EmailItem Email { get; set; }

        public CalendarItem Calendar { get; set; }
    }

    public class EmailItemNew
    {
        public EmailDirection Direction { get; set; }

        public bool IsKnown { get; set; }

        public bool IsRead { get; set; }

        public DateTime Timestamp { get; set; }
    }

    public enum EmailDirection
    {
        Incoming,
        Outgoing
    }

    public class EmailItem
    {
        public string Subject { get; set; }
    }

    public class EmailImportProgressRecord
    {
    }
}
