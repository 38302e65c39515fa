/*
 * Keeps one multicast EventHandler per event name, guarded by a lock on the dictionary. A raise
 * copies the delegate under the lock and calls it outside the lock, so slow handlers do not block
 * other threads that subscribe or raise. Raising an unknown name does nothing, and the async form
 * runs the same raise on the thread pool.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.Client.Framework.Default
{
    /// <summary>
    /// A module bus: handlers subscribe to an event name, and raising the name calls them.
    /// </summary>
    public class ModuleInfo
    {
        private readonly Dictionary<string, EventHandler> m_handlers = new Dictionary<string, EventHandler>();

        public void SubscribeSupportedEvent(string eventName, EventHandler handler)
        {
            lock (m_handlers)
            {
                // For a new name handlers stays null, and null + handler is just handler.
                m_handlers.TryGetValue(eventName, out var handlers);
                m_handlers[eventName] = handlers + handler;
            }
        }

        public void RaiseSupportedEvent(string eventName, object sender, System.EventArgs e)
        {
            EventHandler handlers;
            lock (m_handlers)
            {
                m_handlers.TryGetValue(eventName, out handlers);
            }
            handlers?.Invoke(sender, e);
        }

        public System.Threading.Tasks.Task RaiseSupportedEventAsync(string eventName, object sender, System.EventArgs e)
        {
            return System.Threading.Tasks.Task.Run(() => RaiseSupportedEvent(eventName, sender, e));
        }
    }
}
