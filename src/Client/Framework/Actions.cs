/*
 * Maps actions onto a private ModuleInfo bus, separate from ModuleInfoCollection.DefaultModule, by
 * keying each handler with the extension name, a slash and the action name.
 */
using System;
using PELDEBEX.Client.Framework.Default;

namespace PELDEBEX.Client.Framework
{
    /// <summary>
    /// Handlers registered under an (extension name, action name) pair.
    /// </summary>
    public static class Actions
    {
        private static readonly ModuleInfo m_actions = new ModuleInfo();

        public static void RegisterAction(string extensionName, string actionName, EventHandler handler)
        {
            // ("NewEmailListViewExtend", "FireNewEmailEventImplement") becomes the key
            // "NewEmailListViewExtend/FireNewEmailEventImplement"; registering again adds a
            // handler instead of replacing one.
            m_actions.SubscribeSupportedEvent(extensionName + "/" + actionName, handler);
        }

        public static void PerformAction(string extensionName, string actionName, object sender, System.EventArgs e)
        {
            m_actions.RaiseSupportedEvent(extensionName + "/" + actionName, sender, e);
        }
    }
}
