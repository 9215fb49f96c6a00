/*
 * Drives the document translation tour page. It is visible to users with document access, offers a
 * try-pro command and a supported-formats link, and shows a promotion only to users on free
 * products. The promotion text embeds a free-document limit that starts at 1 and is replaced by a
 * backend value fetched once from the constructor without awaiting. User feature changes are
 * observed on the main scheduler to re-raise ShowPromotion, and that subscription lasts until
 * Dispose.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.FeaturesModal;

internal sealed class DocumentTranslationPageViewModel : AbstractFeaturesModalPageViewModel,
    IDocumentTranslationPageViewModel
{
    /// <summary>
    /// This is the fallback limit used before the backend answers, when it returns no limit, or
    /// when the request fails.
    /// </summary>
    internal static readonly int defaultDocumentTranslationsPerMonthForFree = 1;

    private const string supportArticle = "/articles/360020582359-Document-formats";
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly IAccountRpcService accountRpcService;
    private readonly ILogger logger;
    private int freeDocumentTranslationLimit = defaultDocumentTranslationsPerMonthForFree;

    public DocumentTranslationPageViewModel(IHaveMainScheduler haveMainScheduler,
        IDisplayExternalSites displayExternalSites, ICurrentUserFeatures currentUserFeatures,
        IAccountRpcService accountRpcService, ILogger logger)
    {
        this.currentUserFeatures = currentUserFeatures;
        this.accountRpcService = accountRpcService;
        this.logger = logger;

        TryProCommand = new SimpleCommand(() =>
            displayExternalSites.ShowProSite(UtmCampaign.FeaturesModalDocumentsTryPro, ViewOpenedKind.NoView));
        ShowSupportedFileFormatsCommand = new SimpleCommand(() =>
            displayExternalSites.ShowSupportSite(supportArticle, ViewOpenedKind.NoView));

        // Feature change notifications are moved to the main scheduler before ShowPromotion's
        // PropertyChanged is raised.
        currentUserFeatures.ObserveUserFeatureChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => RaisePropertyChanged(nameof(ShowPromotion)))
            .DisposeLaterBy(compositeDisposable);

        // Started without awaiting, so the constructor returns before the limit is known; errors
        // are handled inside the method.
        UpdateFreeDocumentTranslationLimitFromBackendAsync();
    }

    public override string Title => CurrentTextsViewModel.CurrentTexts.featuresModal_document_item;

    public override bool IsVisible => currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Document);

    public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.DocumentPage;

    public bool ShowPromotion => currentUserFeatures.UserFeatures.UsesOnlyFreeProducts();

    public string PromotionText => string.Format(CurrentTextsViewModel.CurrentTexts.featuresModal_document_promotion,
        freeDocumentTranslationLimit);

    public ICommand TryProCommand { get; }
    public required IEventPublisher EventPublisher { get; init; }
    public ICommand ShowSupportedFileFormatsCommand { get; }

    public UiString DocumentFormatsText => new(
        CurrentTextsViewModel.CurrentTexts
            .featuresModal_document_bulkTranslate_description_bottom,
        new UiStringWithHyperLinkPart(
            CurrentTextsViewModel.CurrentTexts
                .featuresModal_document_bulkTranslate_description_bottom_link,
            "FeaturesModalWindow_DocumentTranslationPage_SupportedFormats_Hyperlink")
        {
            HyperLinkCommand = ShowSupportedFileFormatsCommand
        });

    /// <summary>
    /// Re-raising PromotionText lets the view pick up a limit that arrived after construction,
    /// because updating the field raises nothing.
    /// </summary>
    public override void OnItemClick()
    {
        RaisePropertyChanged(nameof(PromotionText));
        EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.DocumentClicked,
            FeaturesModalStatistic.OpenedFrom.None, ViewOpenedKind.NoView));
    }

    /// <summary>
    /// Example: a backend limit of 3 makes PromotionText format 3 into the localized text, while a
    /// null limit keeps 1. Any exception from the call, which is given a two-second span, is logged
    /// as a warning and leaves the current value.
    /// </summary>
    private async Task UpdateFreeDocumentTranslationLimitFromBackendAsync()
    {
        try
        {
            freeDocumentTranslationLimit = (int)((await accountRpcService
                .GetFreeUserFeaturesAsync(TimeSpan.FromSeconds(2d))).DocumentTranslation.DocumentLimitPerBillingPeriod
                ?? defaultDocumentTranslationsPerMonthForFree);
        }
        catch (Exception e)
        {
            logger.Warning($"Could not determine free document translation limit", e);
        }
    }

    /// <summary>
    /// Ends the feature change subscription.
    /// </summary>
    public void Dispose() => compositeDisposable.Dispose();
}
