/*
 * Backs the shortcut page of the features modal for users with full-features access. Its three
 * texts are rebuilt from the current localized strings on each read, and one appends "+C+C" in
 * bold to the localized Ctrl key name. The settings hyperlink runs OpenSettingsViewCommand, which
 * shows the shortcut settings page and publishes a statistic, then emits on the close subject
 * exposed as ObserveCloseSignal. Dispose releases that subject through the composite disposable.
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
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

[RegisterSingleton<IShortcutPageViewModel, ResolveGroups.Stateless>]
internal sealed class ShortcutPageViewModel : AbstractFeaturesModalPageViewModel, IShortcutPageViewModel, IDisposable
{
	public override string Title => CurrentTextsViewModel.CurrentTexts.featuresModal_shortcut_item;
	public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.Shortcut;

	public ICommand OpenSettingsViewCommand { get; }

	/// <summary>
	/// If key_ctrl is "Ctrl", the bold part reads "Ctrl+C+C". The key combination is fixed text
	/// here and is not read from the shortcut settings.
	/// </summary>
	public UiString PressTheShortcutText => new(
		CurrentTextsViewModel.CurrentTexts.featuresModal_shortcut_description_line2,
		[
			new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_shortcut_description_line2_translate)
			{
				FontStyle = UiStringFontStyle.Italic,
			},
			new UiStringPart(CurrentTextsViewModel.CurrentTexts.key_ctrl + "+C+C")
			{
				FontWeight = UiStringWeight.Bold,
			}
		]);

	public UiString DocumentTranslationShortcutHintText => new(
		CurrentTextsViewModel.CurrentTexts.featuresModal_shortcut_description_docTransHint,
		[
			new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_shortcut_description_docTransHint_bold)
			{
				FontWeight = UiStringWeight.Bold,
			},
		]
	);

	public UiString MakeItYoursDescription => new(
		CurrentTextsViewModel.CurrentTexts.featuresModal_makeItYours_description,
		[
			new UiStringWithHyperLinkPart(CurrentTextsViewModel.CurrentTexts.app_settings, "FeaturesModalWindow_ShortcutPage_Settings")
			{
				// Settings are requested before the close signal fires. A new command object is
				// created on every read of MakeItYoursDescription.
				HyperLinkCommand = new SimpleCommand(() =>
				{
					OpenSettingsViewCommand.Execute(null);
					closeSignalSubject.OnNextUnit();
				}),
				Underline = true,
			}
		]);

	/// <summary>
	/// AsObservable hides the subject, so subscribers can listen but cannot emit close signals
	/// themselves.
	/// </summary>
	public IObservable<Unit> ObserveCloseSignal => closeSignalSubject.AsObservable();

	public override bool IsVisible => CurrentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.FullFeatures);

	public required IEventPublisher EventPublisher { get; init; }
	public required ICurrentUserFeatures CurrentUserFeatures { get; init; }
	public required IDisplayPreferencesView DisplayPreferencesView { get; init; }

	/// <summary>
	/// Emits one Unit per settings-link click; it is disposed with compositeDisposable.
	/// </summary>
	private readonly Subject<Unit> closeSignalSubject = new();
	private readonly System.Reactive.Disposables.CompositeDisposable compositeDisposable = new();

	public ShortcutPageViewModel()
	{
		closeSignalSubject.DisposeLaterBy(compositeDisposable);
		
		OpenSettingsViewCommand = new SimpleCommand(OpenPreferencesView);
	}

	public override void OnItemClick()
	{
		EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.Shortcut, FeaturesModalStatistic.OpenedFrom.In_App, ViewOpenedKind.FeaturesModal));
	}

	/// <summary>
	/// Running OpenSettingsViewCommand directly, rather than through the hyperlink, opens the
	/// settings and publishes the statistic but sends no close signal.
	/// </summary>
	private void OpenPreferencesView()
	{
		DisplayPreferencesView.Show(ShowPreferencePage.ShortcutSettings);
		EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.OpenShortcutSettings, FeaturesModalStatistic.OpenedFrom.In_App, ViewOpenedKind.FeaturesModal));
	}

	public void Dispose()
	{
		compositeDisposable.Dispose();
	}
}
