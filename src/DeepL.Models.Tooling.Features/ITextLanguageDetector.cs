namespace DeepL.Models.Tooling.Features;

public interface ITextLanguageDetector
{
    // Only the request's source text counts.
    Task<TextLanguageDetectionResponse> DetectLanguageAsync(TextTranslationRequest translationRequest, CancellationToken cancellationToken = default);
}
