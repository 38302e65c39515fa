/*
 * Holds the member change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Member.Global
{
    public static class MemberModuleInfo
    {
        public const string MemberChanged = "Member.MemberChanged";
    }
}
