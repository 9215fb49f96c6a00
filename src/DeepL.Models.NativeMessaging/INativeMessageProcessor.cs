namespace DeepL.Models.NativeMessaging;

// Handles the received native messages of one type.
public interface INativeMessageProcessor
{
    string MessageType { get; }

    void Process(NativeMessage message);
}
