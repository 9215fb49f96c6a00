namespace DeepL.Models.NativeMessaging.Processors;

// Answers the extension's handshake with the app version, so the extension knows the desktop app is running.
internal sealed class HandshakeNativeMessageProcessor : INativeMessageProcessor
{
    private readonly INativeMessagingConnectionSender connectionSender;

    public string MessageType => "handshake";

    public HandshakeNativeMessageProcessor(INativeMessagingConnectionSender connectionSender)
    {
        this.connectionSender = connectionSender;
    }

    public void Process(NativeMessage message) => connectionSender.Send(message.ConnectionId, MessageType);
}
