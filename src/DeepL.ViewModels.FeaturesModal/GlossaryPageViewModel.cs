/*
 * Supplies the glossary page of the features modal: a localized title, count and promotion texts
 * built by formatting resource strings with fixed limits, a hyperlinked language-pair line, and
 * commands that open the support or pro site. The constructor creates both commands and subscribes
 * to user-feature changes on the main scheduler, so the promotion flag is announced again after
 * each change. That subscription is held by a composite disposable that Dispose releases. Clicking
 * the page's list item publishes a statistics event through the injected publisher.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

[RegisterSingleton<IGlossaryPageViewModel, ResolveGroups.Stateless>]
internal sealed class GlossaryPageViewModel : AbstractFeaturesModalPageViewModel, IGlossaryPageViewModel, IDisposable
{
	/// <summary>
	/// Relative path given to the support-site display together with the features-modal origin; the
	/// hyperlink in LanguagePairsText reaches it through OpenSupportCommand.
	/// </summary>
	internal static readonly string relativeSupportLink = "/articles/360021634540-About-the-glossary-feature";
	/// <summary>
	/// These limits are only inserted into localized text as format arguments; nothing in this
	/// class enforces them.
	/// </summary>
	private static readonly int maxGlossaries = 2000;
	private static readonly int maxGlossariesFree = 1;
	private static readonly int maxEntriesFree = 10;
	
	private readonly ICurrentUserFeatures currentUserFeatures;

	public override string Title => CurrentTextsViewModel.CurrentTexts.featuresModal_glossary2_item;
	public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.Glossary;
	public override bool IsProBadge => true;
	/// <summary>
	/// The page is visible when the user may access either the full-features or the free product.
	/// The value is re-queried on every read, and no change notification is raised for it here.
	/// </summary>
	public override bool IsVisible => currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.FullFeatures) || currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Free);
	public ICommand OpenSupportCommand { get; }
	public ICommand TryProCommand { get; }
    
	/// <summary>
	/// The current texts are read on every get, so the result follows the active resource strings;
	/// format placeholder {0} receives 2000.
	/// </summary>
	public string MaxGlossaryCountText => string.Format(CurrentTextsViewModel.CurrentTexts.featuresModal_glossary2_description_line1, maxGlossaries);
	/// <summary>
	/// Placeholder {0} receives 1 and {1} receives 10.
	/// </summary>
	public string PromotionText => string.Format(CurrentTextsViewModel.CurrentTexts.featuresModal_glossary2_promotion, maxGlossariesFree, maxEntriesFree);
	/// <summary>
	/// Recomputed on each read; the constructor's subscription raises its change notification when
	/// user features change.
	/// </summary>
	public bool ShowPromotion => currentUserFeatures.UserFeatures.UsesOnlyFreeProducts();
	/// <summary>
	/// A new UiString is built on each read, and its link part executes OpenSupportCommand with
	/// underlining.
	/// </summary>
	public UiString LanguagePairsText => new(CurrentTextsViewModel.CurrentTexts.featuresModal_glossary2_description_line4, [
		new UiStringWithHyperLinkPart(CurrentTextsViewModel.CurrentTexts.featuresModal_glossary2_description_line4_link, "FeaturesModalWindow_GlossaryPage_OpenSupport")
		{
			HyperLinkCommand = OpenSupportCommand,
			Underline = true,
		},
	]);

	/// <summary>
	/// As a required init property it is set after the constructor runs; OnItemClick depends on it.
	/// </summary>
	public required IEventPublisher EventPublisher { get; init; }

	/// <summary>
	/// Owns the feature-change subscription; disposing it stops the ShowPromotion notifications.
	/// </summary>
	private readonly System.Reactive.Disposables.CompositeDisposable compositeDisposable = new();
    
	public GlossaryPageViewModel(
		ICurrentUserFeatures currentUserFeatures,
		IDisplayExternalSites displayExternalSites,
		IHaveMainScheduler haveMainScheduler
	)
	{
		this.currentUserFeatures = currentUserFeatures;
		
		OpenSupportCommand = new SimpleCommand(() => displayExternalSites.ShowSupportSite(relativeSupportLink, ViewOpenedKind.FeaturesModal));
		TryProCommand = new SimpleCommand(() => displayExternalSites.ShowProSite(UtmCampaign.GlossaryFeaturesModalTryPro, ViewOpenedKind.FeaturesModal));

		// ObserveOn moves the handler to the main scheduler before PropertyChanged is raised. The
		// payload is ignored, and only ShowPromotion is announced again, even though IsVisible
		// reads the same features.
		currentUserFeatures
			.ObserveUserFeatureChanges
			.ObserveOn(haveMainScheduler.MainScheduler)
			.Subscribe(_ => RaisePropertyChanged(nameof(ShowPromotion)))
			.DisposeLaterBy(compositeDisposable);
	}

	public override void OnItemClick()
	{
		// Publishes a glossary-action statistic marked as opened in-app from the features modal.
		EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.Glossary, FeaturesModalStatistic.OpenedFrom.In_App, ViewOpenedKind.FeaturesModal));
	}

	public void Dispose()
	{
		compositeDisposable.Dispose();
	}
}
