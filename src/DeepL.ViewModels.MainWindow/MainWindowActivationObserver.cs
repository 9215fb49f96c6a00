/*
 * Mirrors the main window's IsActive flag into a BehaviorSubject, so callers can read the current
 * activation or observe its changes until Dispose.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.MainWindow.Display;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowActivationObserver : IMainWindowActivationObserver, IContainerInstance, IDisposable
{
    /// <summary>
    /// Because the source is a BehaviorSubject, each new subscriber first receives the latest
    /// value.
    /// </summary>
    public IObservable<bool> ObserveMainWindowActivation => mainWindowActivationSubject.AsObservable();

    /// <summary>
    /// This reads false until the first IsActive change notification arrives, since nothing seeds
    /// the subject from the view model.
    /// </summary>
    public bool IsMainWindowActive => mainWindowActivationSubject.Value;

    public MainWindowActivationObserver(IMainWindowStateViewModel mainWindowStateViewModel)
    {
        mainWindowStateViewModel.ObserveProperty(nameof(IMainWindowStateViewModel.IsActive))
                                .Subscribe(_ => mainWindowActivationSubject.OnNext(mainWindowStateViewModel.IsActive))
                                .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

    private readonly BehaviorSubject<bool> mainWindowActivationSubject = new BehaviorSubject<bool>(false);
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
}
