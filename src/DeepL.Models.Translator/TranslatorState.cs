using System.Globalization;

namespace DeepL.Models.Translator;

// Languages and source text to put into the translator page.
public sealed record TranslatorState(CultureInfo SourceLanguage, CultureInfo TargetLanguage, string SourceText);
