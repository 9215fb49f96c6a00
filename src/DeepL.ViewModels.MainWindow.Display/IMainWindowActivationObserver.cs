/*
 * Gives whether the main window is active, now and as a stream of changes.
 */
using System;

namespace DeepL.ViewModels.MainWindow.Display;

public interface IMainWindowActivationObserver
{
    IObservable<bool> ObserveMainWindowActivation { get; }
    bool IsMainWindowActive { get; }
}
