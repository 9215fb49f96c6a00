/*
 * Streams of requests to switch the main window's page, minimize, hide or display it; the
 * page-switch and display requests carry the target page.
 */
using System;
using System.Reactive;

namespace DeepL.ViewModels.MainWindow.Display;

public interface IObserveMainWindowRequests
{
    IObservable<MainWindowPage> ObserveMainWindowPageSwitchRequest { get; }
    IObservable<Unit> ObserveMinimizeMainWindowRequest { get; }
    IObservable<Unit> ObserveHideMainWindowRequest { get; }
    IObservable<MainWindowPage> ObserveDisplayMainWindowRequest { get; }
}
