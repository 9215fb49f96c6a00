/*
 * Mirrors whether the main window's WindowState is Minimized into a BehaviorSubject, so callers
 * can read the current state or observe its changes until Dispose.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.MainWindow.Display;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowMinimizedObserver : IMainWindowMinimizedObserver, IContainerInstance, IDisposable
{
    /// <summary>
    /// Because the source is a BehaviorSubject, each new subscriber first receives the latest
    /// value.
    /// </summary>
    public IObservable<bool> ObserveMainWindowMinimized => minimizedSubject.AsObservable();

    /// <summary>
    /// This reads false until the first WindowState change notification arrives, even if the window
    /// starts minimized.
    /// </summary>
    public bool IsMainWindowMinimized => minimizedSubject.Value;

    public MainWindowMinimizedObserver(IMainWindowStateViewModel mainWindowStateViewModel)
    {
        mainWindowStateViewModel.ObserveProperty(nameof(IMainWindowStateViewModel.WindowState))
                                .Subscribe(_ => minimizedSubject.OnNext(mainWindowStateViewModel.WindowState == WindowStateViewModel.Minimized))
                                .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

    private readonly BehaviorSubject<bool> minimizedSubject = new BehaviorSubject<bool>(false);
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
}
