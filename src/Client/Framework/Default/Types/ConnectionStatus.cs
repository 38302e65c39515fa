/*
 * Two connection states; Disconnected is the default value, zero.
 */
namespace PELDEBEX.Client.Framework.Default.Types
{
    public enum ConnectionStatus
    {
        Disconnected,
        Connected
    }
}
