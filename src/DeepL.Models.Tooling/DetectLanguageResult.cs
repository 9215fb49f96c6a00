/*
 * Pairs a success flag with the detected language, which is nullable.
 */
using System.Globalization;

namespace DeepL.Models.Tooling;

public sealed record DetectLanguageResult(bool DetectionWasSuccessful, CultureInfo? DetectedLanguage);
