/*
 * Records caller-supplied history item and character counts under the History view.
 */
namespace DeepL.Models.Statistics.Domain;

public class TranslationHistoryAmountStatistic(int historyItemCount, int historyCharacterCount)
    : ViewTrackingStatistic(ViewOpenedKind.History)
{
    public int HistoryItemCount { get; } = historyItemCount;
    public int HistoryCharacterCount { get; } = historyCharacterCount;
}
