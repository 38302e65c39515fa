/*
 * Server record holding one long scan value, matching ScanEventArgs.
 */
namespace PELDEBEX.ServerCluster.Scan
{
    public class ScanClientRecord
    {
        public long ScanLong { get; set; }
    }
}
