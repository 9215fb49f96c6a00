/*
 * Declares the shortcut page contract: a settings command, three formatted description texts and a
 * close-signal stream for the hosting modal.
 */
using System;
using System.Reactive;
using System.Windows.Input;
using DeepL.ViewModels.Helper;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.FeaturesModal;

public interface IShortcutPageViewModel : IFeaturesModalPageViewModel
{
	ICommand OpenSettingsViewCommand { get; }

	UiString PressTheShortcutText { get; }
	UiString DocumentTranslationShortcutHintText { get; }
	UiString MakeItYoursDescription { get; }
	IObservable<Unit> ObserveCloseSignal { get; }
}
