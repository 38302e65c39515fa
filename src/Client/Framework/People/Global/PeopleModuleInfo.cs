/*
 * Defines people event names and the data for contact and company synchronization. Each argument
 * pairs a client record with a user id, both set in the constructor. Tests show ClientEvent
 * filling the id from Global.LoginUserId for contact messages.
 */
using System;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Framework.People.Global
{
    public static class PeopleModuleInfo
    {
        public const string ContactSynchronizeChanged = "People.ContactSynchronizeChanged";
        public const string ColleaguesOnLineEventName = "People.ColleaguesOnLineEventName";
        public const string CompanySynchronizeChanged = "People.CompanySynchronizeChanged";
    }

    public class SynchronizeContactArgs : System.EventArgs
    {
        public SynchronizeContactArgs(ContactClientRecord record, Guid userId)
        {
            Record = record;
            UserId = userId;
        }

        public ContactClientRecord Record { get; }

        public Guid UserId { get; }
    }

    public class SynchronizeCompanyArgs : System.EventArgs
    {
        public SynchronizeCompanyArgs(CompanyClientRecord record, Guid userId)
        {
            Record = record;
            UserId = userId;
        }

        public CompanyClientRecord Record { get; }

        public Guid UserId { get; }
    }
}
