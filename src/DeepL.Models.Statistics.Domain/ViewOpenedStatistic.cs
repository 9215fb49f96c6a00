/*
 * A concrete view-tracking statistic that adds nothing beyond the caller's view kind.
 */
namespace DeepL.Models.Statistics.Domain;

public class ViewOpenedStatistic(ViewOpenedKind viewOpenedKind) : ViewTrackingStatistic(viewOpenedKind)
{
}
