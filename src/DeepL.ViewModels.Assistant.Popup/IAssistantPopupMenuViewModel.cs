/*
 * Exposes the three popup menu commands to consumers of the assistant popup.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Assistant.Popup;

public interface IAssistantPopupMenuViewModel
{
    ICommand ActivateMiniDeepLCommand { get; }
    ICommand DeactivateAssistantCommand { get; }
    ICommand DeactivateForAppCommand { get; }
}
