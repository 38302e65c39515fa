/*
 * Server message carrying a ServerSetting, with a message type that tells a plain save from a
 * gatting layout save.
 */
namespace PELDEBEX.ServerCluster.Server
{
    public class ServerSettingMessage
    {
        public ServerSettingMessageType MessageType { get; set; }

        public ServerSetting ServerSetting { get; set; }
    }

    public enum ServerSettingMessageType
    {
        Save,
        GattingLayoutSave
    }

    public class ServerSetting
    {
    }
}
