/*
 * Callbacks a pipe connection uses to pass on each received line and report that it has closed.
 */
namespace DeepL.Utilities.BrExt;

internal interface INativeMessagingHostMessageReceiver
{
    public void OnMessageReceived(INativeMessagingConnection connection, string message);
    public void OnConnectionClosed(INativeMessagingConnection connection);
}
