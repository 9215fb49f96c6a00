/*
 * Lets the nudge view signal that it should close, without the view model hiding anything itself.
 * CloseNudgeCommand pushes a Unit into a subject, and subscribers receive it through
 * ObserveCloseSignals. The subject is added to a composite disposable, so disposing the view model
 * completes the stream. After that the command is a no-op instead of throwing.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge;

public interface IQuickTranslateNudgeViewModel
{
    IObservable<Unit> ObserveCloseSignals { get; }
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    ICommand CloseNudgeCommand { get; }
}

internal sealed class QuickTranslateNudgeViewModel : ViewModelBase, IQuickTranslateNudgeViewModel, IDisposable, IScopeInstance
{
    private readonly CompositeDisposable compositeDisposable = [];
    private readonly Subject<Unit> closeSignalSubject = new();

    /// <summary>
    /// AsObservable hides the subject, so subscribers can listen but cannot push signals
    /// themselves.
    /// </summary>
    public IObservable<Unit> ObserveCloseSignals => this.closeSignalSubject.AsObservable();

    public ICurrentTextsViewModel CurrentTextsViewModel
    {
        get;
    }

    public ICommand CloseNudgeCommand
    {
        get;
    }

    public QuickTranslateNudgeViewModel(ICurrentTextsViewModel currentTextsViewModel)
    {
        this.CurrentTextsViewModel = currentTextsViewModel;

        this.CloseNudgeCommand = new SimpleCommand(() =>
        {
            // Once Dispose has run, the subject is disposed and OnNext would throw; this check
            // makes a late click do nothing.
            if (!this.closeSignalSubject.IsDisposed)
            {
                this.closeSignalSubject.OnNextUnit();
            }
        });

        // Ties the subject's lifetime to this instance; Dispose below is the only place it is
        // released.
        this.closeSignalSubject.DisposeLaterBy(this.compositeDisposable);
    }

    public void Dispose()
    {
        this.compositeDisposable.Dispose();
    }
}
