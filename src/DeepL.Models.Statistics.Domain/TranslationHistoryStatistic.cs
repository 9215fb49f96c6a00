/*
 * Records an action on translation history, such as saving, deleting, enabling or a consent
 * choice, under the History view.
 */
namespace DeepL.Models.Statistics.Domain;

public class TranslationHistoryStatistic : ViewTrackingStatistic
{
    public enum Action
    {
        ItemSaved,
        ItemUnsaved,
        ItemDeleted,
        HistoryCleared,
        OptInShown,
        ConsentGiven,
        ConsentDeclined,
        HistoryEnabled,
        HistoryDisabled,
        AllItemsDeleted, OptInWindowDisplayed, Opted_in, Opted_out, SingleItemDeleted, UserConsentDenied,
        UserConsentGiven,
    }

    /// <summary>
    /// The item count is optional and stays null when omitted, so consumers must treat a missing
    /// count separately from zero.
    /// </summary>
    public TranslationHistoryStatistic(Action performedAction, int? historyItemsCount = null)
        : base(ViewOpenedKind.History)
    {
        PerformedAction = performedAction;
        HistoryItemsCount = historyItemsCount;
    }

    public Action PerformedAction { get; }
    public int? HistoryItemsCount { get; }
}
