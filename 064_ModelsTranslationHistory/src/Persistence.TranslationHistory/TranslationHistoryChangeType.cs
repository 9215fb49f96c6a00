namespace DeepL.Models.TranslationHistory;

public enum TranslationHistoryChangeType
{
    Add,
    Update,
    Remove
}
