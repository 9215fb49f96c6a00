/*
 * An abstract base that stores the view kind shared by view-related statistics.
 */
namespace DeepL.Models.Statistics.Domain;

public abstract class ViewTrackingStatistic(ViewOpenedKind viewOpenedKind) : Statistic
{
    public ViewOpenedKind ViewOpenedKind { get; } = viewOpenedKind;
}
