namespace PELDEBEX.ServerCluster.Infrastructure
{
    /// <summary>
    /// What the server calls to push a JSON batch of messages to a client.
    /// </summary>
    public interface IMessageReceiver
    {
        void ReceiveMessage(string message);
    }
}
