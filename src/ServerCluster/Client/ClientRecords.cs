using System;
using PELDEBEX.ServerCluster.Core;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>
    /// One message of a batch; Content is the JSON of the record for its MessageType.
    /// </summary>
    public class ClientEventArgs
    {
        public MessageType MessageType { get; set; }

        public string Content { get; set; }
    }

    public class ClientLoginRecord
    {
        public Guid SessionId { get; set; }
    }

    public class ClientLicenseRecord
    {
        public bool IsValidLicense { get; set; }

        public bool IsAddRipLicense { get; set; }
    }

    public class ClientBackupRecord
    {
        public bool IsSuccessful { get; set; }

        public DateTime BackupTime { get; set; }
    }

    public class NewVersionClientRecord
    {
        public string Product { get; set; }

        public string Version { get; set; }
    }
}
