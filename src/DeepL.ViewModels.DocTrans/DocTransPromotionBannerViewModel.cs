/*
 * Decides whether the document translation promotion banner is shown and which link text it
 * carries. The banner is visible only when the access token does not mark an involuntary logout,
 * at least seven days have passed since the stored close time, and the user has free access to
 * document translation. Visibility is recomputed when the involuntary-logout flag changes, when
 * texts or user features change, and right after the banner is closed. Closing stores the current
 * UTC time and publishes a close statistic; SendDisplayedStatistic publishes the matching display
 * statistic. All subscriptions are released in Dispose.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;

#nullable enable

namespace DeepL.ViewModels.DocTrans;

internal sealed class DocumentTranslatePromotionBannerViewModel : ViewModelBase, IDocumentTranslatePromotionBannerViewModel, IDisposable
{
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly ICurrentIdentity currentIdentity;
    private readonly IDialogConfigurationHandling dialogConfigurationHandling;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly IEventPublisher eventPublisher;

    /// <summary>
    /// Example: closed at day 0, the banner stays hidden at day 6.9 and may reappear from day 7 on.
    /// </summary>
    private static readonly TimeSpan promotionBannerDismissTimeSpan = TimeSpan.FromDays(7);

    private readonly CompositeDisposable compositeDisposable = new();

    private string promotionHyperlinkText = string.Empty;
    public string PromotionHyperlinkText
    {
        get => this.promotionHyperlinkText;
        private set => this.SetAndRaisePropertyChanged(ref this.promotionHyperlinkText, value);
    }

    private bool isPromotionBannerVisible;

    public bool IsPromotionBannerVisible
    {
        get => this.isPromotionBannerVisible;
        private set => this.SetAndRaisePropertyChanged(ref this.isPromotionBannerVisible, value);
    }
    
    public ICommand OnCloseCommand { get; }
    public ICommand OpenProCommand { get; }

    public DocumentTranslatePromotionBannerViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentIdentity currentIdentity,
        IHaveMainScheduler haveMainScheduler,
        IDialogConfigurationHandling dialogConfigurationHandling,
        IDisplayExternalSites displayExternalSites,
        IDateTimeOffsetSource dateTimeOffsetSource,
        IEventPublisher eventPublisher)
    {
        this.currentTextsViewModel = currentTextsViewModel;
        this.currentIdentity = currentIdentity;
        this.dialogConfigurationHandling = dialogConfigurationHandling;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
        this.eventPublisher = eventPublisher;

        OnCloseCommand = new SimpleCommand(() =>
        {
            // Storing the timestamp before recomputing makes the elapsed time about zero, so
            // UpdatePromotionBanner hides the banner immediately.
            this.dialogConfigurationHandling.DocumentTranslationTabPromotionBannerCloseTimestamp = this.dateTimeOffsetSource.UtcNow;
            this.eventPublisher.Publish(new TabPromotionBannerStatistic(
                bannerTab: TabPromotionBannerStatistic.BannerTab.DocumentTranslation,
                action: TabPromotionBannerStatistic.Action.Close));
            this.UpdatePromotionBanner(currentUserFeatures.UserFeatures);
        });

        OpenProCommand = new SimpleCommand(() => displayExternalSites.ShowProSite(UtmCampaign.doc_trans_url_prompt_banner, ViewOpenedKind.LocalDocTransBridge));

        // StartWith feeds the current token so the initial state is evaluated at once, and
        // DistinctUntilChanged recomputes only when the logout flag flips; updates then run on the
        // main scheduler.
        this.currentIdentity.ObserveAccessTokenChanges.StartWith(this.currentIdentity.GetAccessTokenWithoutRefresh())
            .Select(accessToken => accessToken.IsInvoluntarilyLogout())
            .DistinctUntilChanged()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => this.UpdatePromotionBanner(currentUserFeatures.UserFeatures))
            .DisposeLaterBy(this.compositeDisposable);

        // StartWith(string.Empty) gives CombineLatest a first value from the texts stream, so it
        // emits immediately with the current features; the text value itself is discarded and only
        // the features are passed on.
        currentTextsViewModel.ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
            .StartWith(string.Empty)
            .CombineLatest(currentUserFeatures.ObserveUserFeatureChanges.StartWith(currentUserFeatures.UserFeatures),
                (_, features) => new { features })
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe((data) => this.UpdatePromotionBanner(data.features))
            .DisposeLaterBy(this.compositeDisposable);
    }

    private void UpdatePromotionBanner(UserFeatures userFeatures)
    {
        // All three conditions must hold; the subtraction of the close timestamp from now is
        // compared against the seven-day window.
        this.IsPromotionBannerVisible = !this.currentIdentity.GetAccessTokenWithoutRefresh().IsInvoluntarilyLogout()
                                        && this.dateTimeOffsetSource.UtcNow - this.dialogConfigurationHandling.DocumentTranslationTabPromotionBannerCloseTimestamp >= promotionBannerDismissTimeSpan
                                        && userFeatures.IsUsingFreeAccessForProduct(UserProduct.DocTrans);

        // A hidden banner always carries empty link text, so the text is looked up only when it
        // will be shown.
        this.PromotionHyperlinkText = this.IsPromotionBannerVisible
            ? this.DeterminePromotionHyperlinkText(userFeatures)
            : string.Empty;
    }

    /// <summary>
    /// Users who need no upgrade get the try-for-free text, the others the upgrade text, both read
    /// from the current localized texts.
    /// </summary>
    private string DeterminePromotionHyperlinkText(UserFeatures userFeatures) =>
        !userFeatures.UpgradeNeededForProduct(UserProduct.DocTrans)
            ? this.currentTextsViewModel.CurrentTexts.try_pro_for_free
            : this.currentTextsViewModel.CurrentTexts.app_upgradeToPro;

    public void SendDisplayedStatistic()
    {
        this.eventPublisher.Publish(new TabPromotionBannerStatistic(
            bannerTab: TabPromotionBannerStatistic.BannerTab.DocumentTranslation,
            action: TabPromotionBannerStatistic.Action.Display));
    }

    public void Dispose()
    {
        this.compositeDisposable.Dispose();
    }
}
