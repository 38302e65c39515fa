/*
 * Carries a connection status and a free-text message, both fixed at construction; ClientEvent
 * raises it under ConnectionStatusChangedEvent.
 */
using PELDEBEX.Client.Framework.Default.Types;

namespace PELDEBEX.Client.Framework.Communication.Global
{
    public class ConnectionStatusEventArgs : System.EventArgs
    {
        public ConnectionStatusEventArgs(ConnectionStatus connected, string message)
        {
            Connected = connected;
            Message = message;
        }

        public ConnectionStatus Connected { get; }

        public string Message { get; }
    }
}
