/*
 * Marks a back click in the history view, with no data beyond the view kind.
 */
namespace DeepL.Models.Statistics.Domain;

public class TranslationHistoryBackClickStatistic() : ViewTrackingStatistic(ViewOpenedKind.History);
