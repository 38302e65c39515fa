/*
 * Holds chat event names for the module bus, each the member name prefixed with "Chat.".
 */
namespace PELDEBEX.Client.Framework.Collaboration.Chat.Global
{
    public static class ChatModuleInfo
    {
        public const string SocialNoteMessageChanged = "Chat.SocialNoteMessageChanged";
        public const string LocalClientLastMessageReceivedDateTimeChanged = "Chat.LocalClientLastMessageReceivedDateTimeChanged";
    }
}
