using DeepL.Models.Tooling.Features;

namespace DeepL.Rpc.Ita.OneShot;

// The one-shot REST client: Quick Translate's translation, Quick Write's rewrite and its language detection.
public interface IInteractiveTextClient : ITextTranslationRequester, IWriteRequester, ITextLanguageDetector
{
}
