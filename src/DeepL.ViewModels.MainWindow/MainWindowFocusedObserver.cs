/*
 * Mirrors the main window's IsFocused flag into a BehaviorSubject, so callers can read the current
 * focus or observe its changes until Dispose.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.MainWindow.Display;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowFocusedObserver : IMainWindowFocusedObserver, IContainerInstance, IDisposable
{
    /// <summary>
    /// Because the source is a BehaviorSubject, each new subscriber first receives the latest
    /// value.
    /// </summary>
    public IObservable<bool> ObserveMainWindowFocused => mainWindowFocusedSubject.AsObservable();

    /// <summary>
    /// This reads false until the first IsFocused change notification arrives, since nothing seeds
    /// the subject from the view model.
    /// </summary>
    public bool IsMainWindowFocused => mainWindowFocusedSubject.Value;

    public MainWindowFocusedObserver(IMainWindowStateViewModel mainWindowStateViewModel)
    {
        mainWindowStateViewModel.ObserveProperty(nameof(IMainWindowStateViewModel.IsFocused))
                                .Subscribe(_ => mainWindowFocusedSubject.OnNext(mainWindowStateViewModel.IsFocused))
                                .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

    private readonly BehaviorSubject<bool> mainWindowFocusedSubject = new BehaviorSubject<bool>(false);
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
}
