/*
 * Added and Deleted alias Add and Remove, so they compare equal.
 */
namespace DeepL.Models.TranslationHistory;

public enum TranslationHistoryChangeType
{
    Add,
    Update,
    Remove,
    Added = Add,
    Deleted = Remove
}
