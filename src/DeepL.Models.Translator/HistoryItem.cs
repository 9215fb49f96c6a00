namespace DeepL.Models.Translator;

// A translation history entry as the translator page loads it; the languages are language codes.
public sealed record HistoryItem(
    string SourceLanguage,
    string TargetLanguage,
    string SourceText,
    string TargetText,
    bool IsSaved,
    string Payload);
