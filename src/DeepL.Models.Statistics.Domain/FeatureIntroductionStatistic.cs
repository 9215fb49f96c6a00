/*
 * Records a step in a feature introduction flow, with the view kind fixed to FeatureIntroduction.
 * Only the action is required; the page and the closing trigger are set through initializers.
 */
namespace DeepL.Models.Statistics.Domain;

public class FeatureIntroductionStatistic(FeatureIntroductionStatistic.Action action) : ViewTrackingStatistic(ViewOpenedKind.FeatureIntroduction)
{
    public enum Action
    {
        Unspecified,
        FlowStarted,
        PageShown,
        FlowFinished,
        Closing, Screen, Start,
    }
    public enum Page
    {
        Unspecified,
        Assistant,
        AssistantStart,
    }
    public enum ClosingTrigger
    {
        Unspecified,
        XButton,
        AcceptButton,
        SettingsButton,
        Accepted, Closing, Preferences,
    }
    public Action FeatureIntroductionAction { get; } = action;
    /// <summary>
    /// Both default to Unspecified, the first member of each enum, when they are not initialized.
    /// </summary>
    public Page FeatureIntroductionPage { get; init; }
    public ClosingTrigger FeatureIntroductionClosingTrigger { get; init; }
}
