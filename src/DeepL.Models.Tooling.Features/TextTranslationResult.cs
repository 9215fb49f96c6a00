using System.Globalization;

namespace DeepL.Models.Tooling.Features;

/// <summary>
/// Holds both languages and both texts, so equality compares all four.
/// </summary>
public sealed record TextTranslationResult(
    CultureInfo SourceLanguage,
    CultureInfo TargetLanguage,
    string SourceText,
    string TargetText);
