/*
 * Holds the poll change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Social.Facebook.EventArgs
{
    public static class PollModuleInfo
    {
        public const string PollChanged = "Poll.PollChanged";
    }
}
