namespace DeepL.Models.Oidc.Api;

public enum UserProduct
{
    TextTranslator,
    Write,
    DocumentTranslator,
    VoiceConversations
}
