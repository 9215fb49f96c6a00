/*
 * Contract for closing the main window: close with the configured behaviour or an override, a
 * close command, and an observable of window closes.
 */
using System;
using System.Reactive;
using System.Windows.Input;
using DeepL.Models.OptionsHandling;

namespace DeepL.ViewModels.MainWindow;

public interface ICloseApplicationBehaviour
{
	void ShowClose();
	void ShowClose(ClosingBehavior closingBehaviourOverride);
	IObservable<Unit> ObserveWindowClose { get; }
	ICommand CloseWindowCommand { get; }
}
