/*
 * Carries the ServerSetting from a server-setting message as event data, set once in the
 * constructor.
 */
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Framework.Shipping.Preference.EventArgs
{
    public class ServerSettingEventArgs : System.EventArgs
    {
        public ServerSettingEventArgs(ServerSetting serverSetting)
        {
            ServerSetting = serverSetting;
        }

        public ServerSetting ServerSetting { get; }
    }
}
