/*
 * Records a copy action with its trigger, how much text was selected, and the caller's view kind.
 */
namespace DeepL.Models.Statistics.Domain;

public class CopyStatistic(
    ViewOpenedKind viewOpenedKind,
    CopyStatistic.CopyTrigger trigger,
    CopyStatistic.CopySelection selection) : ViewTrackingStatistic(viewOpenedKind)
{
    /// <summary>
    /// Both enums start with Unspecified, so a default value of either type means unknown.
    /// </summary>
    public enum CopyTrigger
    {
        Unspecified,
        Click,
        Shortcut
    }

    public enum CopySelection
    {
        Unspecified,
        FullText,
        PartialText
    }

    public CopyTrigger Trigger { get; } = trigger;
    public CopySelection Selection { get; } = selection;
}
