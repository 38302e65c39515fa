/*
 * Carries one long scan value, set in the constructor, as event data.
 */
namespace PELDEBEX.Client.Framework.Scan.LogPanel.EventArgs
{
    public class ScanEventArgs : System.EventArgs
    {
        public ScanEventArgs(long scanLong)
        {
            ScanLong = scanLong;
        }

        public long ScanLong { get; }
    }
}
