/*
 * Offers a dismiss action for a nudge: executing CloseNudgeCommand pushes a Unit into a private
 * subject that listeners receive through ObserveCloseSignals, and Dispose releases the composite
 * the subject was handed to at construction.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge;

internal sealed class QuickWriteNudgeViewModel : ViewModelBase, IQuickWriteNudgeViewModel, IScopeInstance, IDisposable
{
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    /// <summary>
    /// Exposed through AsObservable so subscribers can listen but cannot push signals or complete
    /// the subject themselves.
    /// </summary>
    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();
    private readonly CompositeDisposable compositeDisposable = [];
    private readonly Subject<Unit> closeSignals = new();

    public ICommand CloseNudgeCommand { get; }

    public QuickWriteNudgeViewModel(
        ICurrentTextsViewModel currentTextsViewModel
    )
    {
        CurrentTextsViewModel = currentTextsViewModel;
        closeSignals.DisposeLaterBy(compositeDisposable);

        CloseNudgeCommand = new SimpleCommand(() =>
        {
            closeSignals.OnNextUnit();
        });
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
