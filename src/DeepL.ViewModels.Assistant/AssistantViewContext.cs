/*
 * Bundles the four view models an assistant view scope needs; required init properties force all
 * of them to be supplied when the context is created.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Assistant.Popup;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Assistant;

internal sealed class AssistantViewContext : IAssistantViewContext, IScopeInstance
{
    public required IAssistantViewModel AssistantViewModel { get; init; }
    public required ICurrentTextsViewModel CurrentTextsViewModel { get; init; }
    public required IAssistantPopupMenuViewModel PopupMenuViewModel { get; init; }
    public required IAssistantNudgeViewModel NudgeViewModel { get; init; }
}
