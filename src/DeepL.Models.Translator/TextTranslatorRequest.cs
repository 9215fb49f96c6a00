namespace DeepL.Models.Translator;

// A request to translate a text in the translator tab; SourceAppName is the program the text came from.
public sealed record TextTranslatorRequest(string SourceText, string? SourceAppName, TranslatorState? State);
