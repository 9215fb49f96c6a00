/*
 * Contract for the assistant window: the info it shows, a stream of close signals, the window
 * position, the deactivate button and the deactivation popup state with its command, and an
 * explicit close.
 */
using System.Reactive;
using System.Windows.Input;
using DeepL.ViewModels.Assistant.Display;

namespace DeepL.ViewModels.Assistant;

public interface IAssistantViewModel
{
    DisplayAssistantInfo DisplayAssistantInfo { get; }
    IObservable<Unit> ObserveCloseSignals { get; }

    double WindowLeft { get; }
    double WindowTop { get; }

    bool IsDeactivateButtonVisible { get; }
    bool IsDeactivationPopupOpen { get; set; }

    ICommand ShowDeactivationPopupCommand { get; }
    void ShowDeactivateButton();
    void HideDeactivateButton();
    void CloseAssistant();
}
