/*
 * Defines four products, valued 0 to 3. Every later name is an alias of one of them, so it
 * compares equal to its base product and follows the same GetProduct case.
 */
namespace DeepL.Models.Oidc.Api;

public enum UserProduct
{
    TextTranslator,
    Write,
    DocumentTranslator,
    VoiceConversations,

    // revision skew: the names callers of other revisions use for the same four products
    Translator = TextTranslator, Translate = TextTranslator, Text = TextTranslator, TextTranslation = TextTranslator,
    TranslatorPro = TextTranslator, ProTranslator = TextTranslator, DesktopApp = TextTranslator,
    DesktopTranslation = TextTranslator, Api = TextTranslator, Consumer = TextTranslator, FullFeatures = TextTranslator,
    MiniDeepLQuickTranslate = TextTranslator,
    DeepLWrite = Write, DeepLPro = Write, DeepLFree = Write, MiniDeepL = Write,
    Document = DocumentTranslator, DocumentTranslation = DocumentTranslator, DocTrans = DocumentTranslator,
    /// <summary>
    /// This Free is a product alias equal to DocumentTranslator (2), unrelated to any Free service
    /// level.
    /// </summary>
    Free = DocumentTranslator,
    Voice = VoiceConversations, Video = VoiceConversations
}
