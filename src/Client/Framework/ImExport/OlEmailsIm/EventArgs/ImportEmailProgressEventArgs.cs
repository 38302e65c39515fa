/*
 * Wraps one EmailImportProgressRecord as event data, set once in the constructor and exposed
 * read-only.
 */
using PELDEBEX.ServerCluster.Email;

namespace PELDEBEX.Client.Framework.ImExport.OlEmailsIm.EventArgs
{
    public class ImportEmailProgressEventArgs : System.EventArgs
    {
        public ImportEmailProgressEventArgs(EmailImportProgressRecord record)
        {
            Record = record;
        }

        public EmailImportProgressRecord Record { get; }
    }
}
