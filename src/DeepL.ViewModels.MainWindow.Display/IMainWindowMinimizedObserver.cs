/*
 * Gives whether the main window is minimized, now and as a stream of changes.
 */
using System;

namespace DeepL.ViewModels.MainWindow.Display;

public interface IMainWindowMinimizedObserver
{
    IObservable<bool> ObserveMainWindowMinimized { get; }
    bool IsMainWindowMinimized { get; }
}
