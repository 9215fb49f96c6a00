using System.Globalization;

namespace DeepL.Models.Tooling.Features;

/// <summary>
/// A record with value equality, compared on the detected language.
/// </summary>
public sealed record TextLanguageDetectionResponse(CultureInfo DetectedLanguage);
