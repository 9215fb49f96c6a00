using System.Globalization;

namespace DeepL.Models.Tooling.Features;

public sealed record TextTranslationRequest(string SourceText, CultureInfo TargetLanguage, Guid GlossaryId = default)
{
    // For language detection only the source text counts; the service still needs some target language.
    public TextTranslationRequest(string sourceText) : this(sourceText, CultureInfo.GetCultureInfo("en-US"))
    {
    }

    // When false, a detected source language similar to the target language fails the request.
    public bool AllowSameSourceAndTargetLanguage { get; init; }
}
