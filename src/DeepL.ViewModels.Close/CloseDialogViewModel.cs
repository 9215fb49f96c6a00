/*
 * Holds one showing of the close dialog. Both commands call Answer, which records the choice
 * together with the checkbox state and then signals the view to close. Until a command runs,
 * Result stays Abort and is not remembered.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Close;

// One showing of the close dialog: the answer chosen, and whether to remember it.
internal sealed class CloseDialogViewModel : ICloseDialogViewModel, ITransient
{
    /// <summary>
    /// Never completed; each command execution sends one more signal.
    /// </summary>
    private readonly Subject<Unit> closeSignals = new();

    public CloseDialogViewModel(ICurrentTextsViewModel currentTextsViewModel)
    {
        Texts = currentTextsViewModel;
        MinimizeCommand = new SimpleCommand(() => Answer(CloseDialogAnswer.Minimize));
        CloseCommand = new SimpleCommand(() => Answer(CloseDialogAnswer.Close));
    }

    public ICurrentTextsViewModel Texts { get; }
    public bool RememberChoice { get; set; }
    public ICommand MinimizeCommand { get; }
    public ICommand CloseCommand { get; }
    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();
    /// <summary>
    /// Abort stays the result when the dialog is closed without using a command.
    /// </summary>
    public CloseDialogResult Result { get; private set; } = new(CloseDialogAnswer.Abort, checkBoxIsChecked: false);

    /// <summary>
    /// Result is set before the signal, so an observer reading Result on the signal sees this
    /// answer; a later call replaces it.
    /// </summary>
    private void Answer(CloseDialogAnswer answer)
    {
        Result = new CloseDialogResult(answer, RememberChoice);
        closeSignals.OnNext(Unit.Default);
    }
}
