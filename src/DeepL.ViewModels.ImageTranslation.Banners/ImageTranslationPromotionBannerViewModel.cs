/*
 * Decides whether the image-translation tab shows an upsell banner and which link text it carries.
 * UpdatePromotionBanner recomputes both whenever the access token changes, the texts or user
 * features change, or the close command runs. The banner shows only when three things hold: the
 * user was not involuntarily logged out, at least seven days have passed since the stored close
 * timestamp, and the user has free access to Translator. Closing stores the current UTC time and
 * publishes a dismiss statistic. SendDisplayedStatistic publishes a displayed statistic.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.ImageTranslation.Banners;

[Dependency<IImageTranslationPromotionBannerViewModel>(IsSingleInstance = true)]
internal sealed class ImageTranslationPromotionBannerViewModel : ViewModelBase, IImageTranslationPromotionBannerViewModel, IDisposable
{
    /// <summary>
    /// Example: if the banner is closed at day 0, it can appear again from exactly day 7, because
    /// the check uses &gt;=.
    /// </summary>
    private static readonly TimeSpan promotionBannerDismissTimeSpan = TimeSpan.FromDays(7);

    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly ICurrentIdentity currentIdentity;
    private readonly IDialogConfigurationHandling dialogConfigurationHandling;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly IEventPublisher eventPublisher;
    private readonly CompositeDisposable compositeDisposable = new ();

    private string promotionHyperlinkText = string.Empty;
    public string PromotionHyperlinkText
    {
        get => promotionHyperlinkText;
        private set => SetAndRaisePropertyChanged(ref promotionHyperlinkText, value);
    }

    private bool isPromotionBannerVisible;
    public bool IsPromotionBannerVisible
    {
        get => isPromotionBannerVisible;
        private set => SetAndRaisePropertyChanged(ref isPromotionBannerVisible, value);
    }
    public ICommand OnCloseCommand { get; }
    public ICommand OpenProCommand { get; }

    public ImageTranslationPromotionBannerViewModel(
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

        // The timestamp is stored before UpdatePromotionBanner runs, so the recomputation sees an
        // elapsed time near zero, which is below seven days, and hides the banner.
        OnCloseCommand = new SimpleCommand(() =>
        {
            dialogConfigurationHandling.ImageTranslatorTabPromotionBannerCloseTimestamp = dateTimeOffsetSource.UtcNow;
            eventPublisher.Publish(new TabPromotionBannerStatistic(TabPromotionBannerStatistic.BannerTab.ImageTranslation, TabPromotionBannerStatistic.Action.Dismiss));
            UpdatePromotionBanner(currentUserFeatures.UserFeatures);
        });
        OpenProCommand = new SimpleCommand(() => displayExternalSites.ShowProSite(UtmCampaign.PromotionBanner, ViewOpenedKind.Link));

        // Only changes in the logout flag trigger an update, and UpdatePromotionBanner reads the
        // token again itself. Seeding the stream with the current token makes the flag count once
        // during construction.
        currentIdentity.ObserveAccessTokenChanges.StartWith(currentIdentity.GetAccessTokenWithoutRefresh())
            .Select(accessToken => accessToken.IsInvoluntarilyLogout())
            .DistinctUntilChanged()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => UpdatePromotionBanner(currentUserFeatures.UserFeatures))
            .DisposeLaterBy(compositeDisposable);

        // The texts stream is seeded with an empty string so CombineLatest can emit before any
        // text change. The texts value is dropped because DeterminePromotionHyperlinkText reads
        // CurrentTexts directly, so any text change still refreshes the link text.
        currentTextsViewModel
            .ObserveProperty(self => self.CurrentTexts)
            .StartWith(string.Empty)
            .CombineLatest(
                currentUserFeatures.ObserveUserFeatureChanges.StartWith(currentUserFeatures.UserFeatures),
                (_, features) => new { features })
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(data => UpdatePromotionBanner(data.features))
            .DisposeLaterBy(compositeDisposable);
    }

    private void UpdatePromotionBanner(UserFeatures userFeatures)
    {
        IsPromotionBannerVisible =
            !currentIdentity.GetAccessTokenWithoutRefresh().IsInvoluntarilyLogout() &&
            dateTimeOffsetSource.UtcNow - dialogConfigurationHandling.ImageTranslatorTabPromotionBannerCloseTimestamp >=
            promotionBannerDismissTimeSpan &&
            userFeatures.IsUsingFreeAccessForProduct(UserProduct.Translator);
        // The link text is cleared whenever the banner is hidden, so a hidden banner never keeps
        // old text.
        PromotionHyperlinkText = IsPromotionBannerVisible
            ? DeterminePromotionHyperlinkText(userFeatures)
            : string.Empty;
    }

    /// <summary>
    /// Uses the upgrade wording when Translator needs an upgrade, and the free-trial wording
    /// otherwise.
    /// </summary>
    private string DeterminePromotionHyperlinkText(UserFeatures userFeatures)
        => userFeatures.UpgradeNeededForProduct(UserProduct.Translator)
            ? currentTextsViewModel.CurrentTexts.app_upgradeToPro
            : currentTextsViewModel.CurrentTexts.try_pro_for_free;

    /// <summary>
    /// This class never calls it; the caller decides when the banner counts as displayed.
    /// </summary>
    public void SendDisplayedStatistic()
    {
        eventPublisher.Publish(new TabPromotionBannerStatistic(TabPromotionBannerStatistic.BannerTab.ImageTranslation, TabPromotionBannerStatistic.Action.Displayed));
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
