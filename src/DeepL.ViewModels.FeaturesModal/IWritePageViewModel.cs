/*
 * Declares the write page contract: a close-signal stream, the try-pro button visibility flag and
 * TryDeepLWriteCommand.
 */
using System;
using System.Reactive;
using System.Windows.Input;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.FeaturesModal;

public interface IWritePageViewModel : IFeaturesModalPageViewModel
{
	IObservable<Unit> ObserveCloseSignals { get; }

	bool IsTryProButtonVisible { get; }

	ICommand TryDeepLWriteCommand { get; }
}
