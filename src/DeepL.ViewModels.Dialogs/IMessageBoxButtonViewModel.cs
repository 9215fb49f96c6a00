/*
 * Shows one message box button: label, style, cancel and default roles, automation id, and the
 * answers it emits.
 */
using System.Windows.Input;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.Dialogs;

public interface IMessageBoxButtonViewModel
{
    string Text { get; }
    MessageBoxButtonStyle Style { get; }
    bool IsCancel { get; }
    bool IsDefault { get; }
    string AutomationId { get; }
    ICommand SelectCommand { get; }
    IObservable<MessageBoxAnswer> ObserveSelection { get; }
}
