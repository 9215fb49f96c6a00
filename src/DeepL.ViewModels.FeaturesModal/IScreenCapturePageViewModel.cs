/*
 * Declares the screen-capture page contract: a close-signal stream, a settings command and two
 * formatted description texts.
 */
using System;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;
using System.Reactive;
using System.Windows.Input;

namespace DeepL.ViewModels.FeaturesModal;

public interface IScreenCapturePageViewModel : IFeaturesModalPageViewModel
{
	IObservable<Unit> ObserveCloseSignal { get; }
	ICommand OpenSettingsViewCommand { get; }

	UiString ScreenCaptureShortcutText { get; }
	UiString MakeItYourDescription { get; }
}
