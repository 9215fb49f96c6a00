using System.Reactive;
using System.Windows.Input;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Close;

// The close dialog: minimize to tray or close, optionally remembered. Closed without an answer = Abort.
public interface ICloseDialogViewModel
{
    ICurrentTextsViewModel Texts { get; }
    bool RememberChoice { get; set; }
    ICommand MinimizeCommand { get; }
    ICommand CloseCommand { get; }
    IObservable<Unit> ObserveCloseSignals { get; }
    CloseDialogResult Result { get; }
}
