/*
 * Bundles the four view models an assistant view needs: the assistant itself, the current texts,
 * the popup menu and the nudge.
 */
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.ViewModels.Assistant.Popup;

namespace DeepL.ViewModels.Assistant;

public interface IAssistantViewContext
{
    IAssistantViewModel AssistantViewModel { get; }
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    IAssistantPopupMenuViewModel PopupMenuViewModel { get; }
    IAssistantNudgeViewModel NudgeViewModel { get; }
}
