namespace DeepL.Models.Tooling.Features;

public interface ITextTranslationRequester
{
    /// <summary>
    /// With no token given, the request cannot be cancelled.
    /// </summary>
    Task<TextTranslationResult> TranslateAsync(TextTranslationRequest translationRequest, CancellationToken cancellationToken = default);
}
