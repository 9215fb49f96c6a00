/*
 * Gives whether the main window has focus, now and as a stream of changes.
 */
using System;

namespace DeepL.ViewModels.MainWindow.Display;

public interface IMainWindowFocusedObserver
{
    IObservable<bool> ObserveMainWindowFocused { get; }
    bool IsMainWindowFocused { get; }
}
