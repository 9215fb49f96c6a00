/*
 * Backs the screen-capture page of the features modal for users with full-features access. Its
 * texts are rebuilt from the current localized strings on every read, and one of them shows a
 * shortcut key in bold. The settings hyperlink runs OpenSettingsViewCommand, which shows the
 * shortcut settings page and publishes a statistic, then emits on a subject that is exposed as the
 * close signal. The subject is owned by a composite disposable that Dispose releases.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Native;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

[RegisterSingleton<IScreenCapturePageViewModel, ResolveGroups.Stateless>]
internal sealed class ScreenCapturePageViewModel : AbstractFeaturesModalPageViewModel, IScreenCapturePageViewModel, IDisposable
{
	public override string Title => CurrentTextsViewModel.CurrentTexts.featuresModal_screenCapture_item;
	public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.ScreenCapture;
	/// <summary>
	/// AsObservable hides the subject, so subscribers can listen but cannot push values themselves.
	/// </summary>
	public IObservable<Unit> ObserveCloseSignal => closeSignalSubject.AsObservable();

	public override bool IsVisible => CurrentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.FullFeatures);

	public ICommand OpenSettingsViewCommand { get; }

	/// <summary>
	/// The bold part is ShortcutKey.DefaultScreenCaptureShortcutKey rendered to readable text with
	/// the current texts view model.
	/// </summary>
	public UiString ScreenCaptureShortcutText => new(
		CurrentTextsViewModel.CurrentTexts.featuresModal_screenCapture_description_line1,
		[
			new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_screenCapture_description_line1_screenCapture)
			{
				FontStyle = UiStringFontStyle.Italic,
			},
			new UiStringPart(ShortcutKey.DefaultScreenCaptureShortcutKey.ToHumanReadableString(CurrentTextsViewModel))
			{
				FontWeight = UiStringWeight.Bold,
			}
		]);

	public UiString MakeItYourDescription => new(
		CurrentTextsViewModel.CurrentTexts.featuresModal_makeItYours_description,
		[
			new UiStringWithHyperLinkPart(CurrentTextsViewModel.CurrentTexts.app_settings, "FeaturesModalWindow_ScreenCapturePage_Settings")
			{
				// Settings are requested before the close signal fires. A new command object is
				// created on every read of MakeItYourDescription.
				HyperLinkCommand = new SimpleCommand(() =>
				{
					OpenSettingsViewCommand.Execute(null);
					closeSignalSubject.OnNextUnit();
				}),
				Underline = true,
			}
		]);

	public required IEventPublisher EventPublisher { get; init; }
	public required ICurrentUserFeatures CurrentUserFeatures { get; init; }
	public required IDisplayPreferencesView DisplayPreferencesView { get; init; }

	/// <summary>
	/// Emits one Unit per settings-link click. It is disposed together with compositeDisposable,
	/// after which it can no longer emit.
	/// </summary>
	private readonly Subject<Unit> closeSignalSubject = new();
	private readonly System.Reactive.Disposables.CompositeDisposable compositeDisposable = new();

	public ScreenCapturePageViewModel()
	{
		closeSignalSubject.DisposeLaterBy(compositeDisposable);
		
		OpenSettingsViewCommand = new SimpleCommand(OpenPreferencesView);
	}

	public override void OnItemClick()
	{
		EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.ScreenCapture, FeaturesModalStatistic.OpenedFrom.In_App, ViewOpenedKind.FeaturesModal));
	}

	/// <summary>
	/// Running OpenSettingsViewCommand directly, rather than through the hyperlink, opens the
	/// settings and publishes the statistic but sends no close signal.
	/// </summary>
	private void OpenPreferencesView()
	{
		DisplayPreferencesView.Show(ShowPreferencePage.ShortcutSettings);
		EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.OpenScreenCaptureSettings, FeaturesModalStatistic.OpenedFrom.In_App, ViewOpenedKind.FeaturesModal));
	}

	public void Dispose()
	{
		compositeDisposable.Dispose();
	}
}
