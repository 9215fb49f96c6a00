/*
 * Immutable change notification pairing a change type with the affected history items, so one
 * event can carry several items.
 */
namespace DeepL.Models.TranslationHistory;

public sealed class TranslationHistoryChange
{
    public TranslationHistoryChangeType Type { get; }

    public IEnumerable<TranslationHistoryItem> TranslationHistoryItems { get; }

    public TranslationHistoryChange(IEnumerable<TranslationHistoryItem> translationHistoryItems, TranslationHistoryChangeType type)
    {
        TranslationHistoryItems = translationHistoryItems;
        Type = type;
    }

    /// <summary>
    /// Wraps a single item in a one-element list, so subscribers always receive a collection.
    /// </summary>
    public static TranslationHistoryChange OfOne(TranslationHistoryItem translationHistoryItem, TranslationHistoryChangeType type)
        =>
            // The system doesn't support single instance. Everything is pretty much a list
            new(new List<TranslationHistoryItem> { translationHistoryItem }, type);
}
