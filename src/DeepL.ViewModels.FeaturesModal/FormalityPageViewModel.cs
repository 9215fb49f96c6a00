/*
 * Drives the formality tour page. It is visible to users who can access the translator or document
 * product, always carries a pro badge, and offers a try-pro link plus a support article link.
 * ShowPromotion follows whether the user uses only free products and is re-raised on the main
 * scheduler whenever user features change, until Dispose. The description is a localized text
 * combined with five styled fragments.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.FeaturesModal;

internal sealed class FormalityPageViewModel : AbstractFeaturesModalPageViewModel, IFormalityPageViewModel
{
    /// <summary>
    /// This is the relative path handed to ShowSupportSite, which the hyperlink in Description
    /// opens.
    /// </summary>
    internal static readonly string relativeSupportLink = "/articles/4406432463762-About-the-formal-informal-feature";
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly ICurrentUserFeatures currentUserFeatures;

    public override string Title => CurrentTextsViewModel.CurrentTexts.featuresModal_formality_item;

    public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.FormalityPage;

    public override bool IsProBadge => true;

    public override bool IsVisible => currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Translator) ||
                                      currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Document);

    public ICommand TryProCommand { get; }
    public ICommand OpenSupportCommand { get; }
    public required IEventPublisher EventPublisher { get; init; }

    public bool ShowPromotion => currentUserFeatures.UserFeatures.UsesOnlyFreeProducts();

    /// <summary>
    /// Built on each access, so OpenSupportCommand, assigned in the constructor, is already set
    /// when the view reads it. Four fragments are semibold, and the supported-languages fragment is
    /// an underlined hyperlink with a fixed automation id.
    /// </summary>
    public UiString Description => new(
        CurrentTextsViewModel.CurrentTexts.featuresModal_formality_description,
        new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_formality_proUser)
        {
            FontWeight = UiStringWeight.SemiBold
        },
        new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_formality_formal)
        {
            FontWeight = UiStringWeight.SemiBold
        },
        new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_formality_informal)
        {
            FontWeight = UiStringWeight.SemiBold
        },
        new UiStringWithHyperLinkPart(
            CurrentTextsViewModel.CurrentTexts.featuresModal_formality_supportedLanguages,
            "FeaturesModalWindow_FormalityPage_SupportedLanguages")
        {
            Underline = true,
            HyperLinkCommand = OpenSupportCommand
        },
        new UiStringPart(CurrentTextsViewModel.CurrentTexts.featuresModal_formality_automaticMode)
        {
            FontWeight = UiStringWeight.SemiBold
        });

    public FormalityPageViewModel(ICurrentUserFeatures currentUserFeatures,
        IDisplayExternalSites displayExternalSites, IHaveMainScheduler haveMainScheduler)
    {
        this.currentUserFeatures = currentUserFeatures;
        // The try-pro link is tagged with a formality-specific campaign and no view kind.
        TryProCommand = new SimpleCommand(() =>
            displayExternalSites.ShowProSite(UtmCampaign.FeaturesModalFormalitySittingTryPro,
                ViewOpenedKind.NoView));
        OpenSupportCommand = new SimpleCommand(() =>
            displayExternalSites.ShowSupportSite(relativeSupportLink, ViewOpenedKind.NoView));
        currentUserFeatures.ObserveUserFeatureChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => RaisePropertyChanged(nameof(ShowPromotion)))
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Invoked by the modal's select command; the statistic records a formality click without
    /// source or view kind.
    /// </summary>
    public override void OnItemClick() => EventPublisher.Publish(new FeaturesModalStatistic(
        FeaturesModalStatistic.Action.FormalityClicked, FeaturesModalStatistic.OpenedFrom.None,
        ViewOpenedKind.NoView));

    /// <summary>
    /// Ends the feature change subscription, so ShowPromotion stops being re-raised.
    /// </summary>
    public void Dispose() => compositeDisposable.Dispose();
}
