/*
 * Records an assistant action with the view kind fixed to Assistant. The action is required, while
 * the deactivation trigger, text length, process name and write style details are optional and set
 * through object initializers.
 */
using DeepL.Models.Write;

namespace DeepL.Models.Statistics.Domain;

public class AssistantStatistic(AssistantStatistic.Action userAction) : ViewOpenedStatistic(ViewOpenedKind.Assistant)
{
    public enum Action
    {
        AppBlocked,
        AssistantActivated,
        AssistantDeactivated,
        TranslationStarted,
        ActivateAssistant, DeactivateAssistant, DeactivateAssistantForApp, DeactivateAssistantGlobally,
        QuickTranslate,
    }
    public enum DeactivationTrigger
    {
        Unspecified,
        AssistantContextMenu,
        FromSettings,
        None, PopupMenu, Preferences,
    }

    public Action UserAction { get; } = userAction;
    public DeactivationTrigger AssistantDeactivationTrigger { get; init; }
    public int SourceTextLength { get; init; }
    /// <summary>
    /// Defaults to an empty string, so an unset process name is never null.
    /// </summary>
    public string SourceProcessName { get; init; } = string.Empty;
    /// <summary>
    /// Both stay null when not set, unlike the non-nullable values above, which fall back to
    /// Unspecified or 0.
    /// </summary>
    public WriteStyle? SelectedWriteStyle { get; init; }
    public int? WriteStylePosition { get; init; }
}
