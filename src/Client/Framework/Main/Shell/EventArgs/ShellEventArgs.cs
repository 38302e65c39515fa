/*
 * Defines shell event data built from server client records. There is a relogin request holding
 * the login record, the two license flags, a backup result with its time, and a product with its
 * new version. Every value is set in a constructor and read-only, and ClientEvent raises each
 * under the matching AppConstants name, as the tests show.
 */
using System;
using PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Framework.Main.Shell.EventArgs
{
    public class ReloginArgs : System.EventArgs
    {
        public ReloginArgs(ClientLoginRecord loginRecord)
        {
            LoginRecord = loginRecord;
        }

        public ClientLoginRecord LoginRecord { get; }
    }

    public class LicenseUpdatedArgs : System.EventArgs
    {
        public LicenseUpdatedArgs(bool isValidLicense, bool isAddRipLicense)
        {
            IsValidLicense = isValidLicense;
            IsAddRipLicense = isAddRipLicense;
        }

        public bool IsValidLicense { get; }

        public bool IsAddRipLicense { get; }
    }

    public class BackupStatusUpdatedArgs : System.EventArgs
    {
        public BackupStatusUpdatedArgs(bool isSuccessful, DateTime backupTime)
        {
            IsSuccessful = isSuccessful;
            BackupTime = backupTime;
        }

        public bool IsSuccessful { get; }

        public DateTime BackupTime { get; }
    }

    public class NewVersionAvailableArgs : System.EventArgs
    {
        public NewVersionAvailableArgs(string product, string version)
        {
            Product = product;
            Version = version;
        }

        public string Product { get; }

        public string Version { get; }
    }
}
