/*
 * Carries raw scheme text; InterProcessCallMessage builds it from redirect arguments joined
 * together.
 */
using DeepL.Models.Messages;

namespace DeepL.ViewModels.Messages;

public class DeepLSchemeMessage : Message
{
    public string RawMessage { get; }

    public DeepLSchemeMessage(string rawMessage) => RawMessage = rawMessage;
}
