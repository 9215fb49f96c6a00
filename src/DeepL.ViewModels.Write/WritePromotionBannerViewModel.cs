/*
 * Decides whether the Write promotion banner is visible and handles its close and open-Write-Pro
 * actions. Two subscriptions, one on access-token logout status and one on current texts, user
 * features and user, re-evaluate visibility on the main scheduler, and each starts with the
 * current value so the banner state is computed at construction. Closing records a timestamp in
 * dialog configuration and re-evaluates at once, and Dispose ends both subscriptions.
 */
using ContractsProduct = DeepL.Models.Oidc.Api.UserProduct;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using ContractsUtm = DeepL.Models.Utm.UtmCampaign;
using ContractsViewOpenedKind = DeepL.Models.Statistics.Domain.ViewOpenedKind;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;

namespace DeepL.ViewModels.Write;

internal sealed class WritePromotionBannerViewModel :
    ViewModelBase,
    IWritePromotionBannerViewModel
{
    private readonly IDialogConfigurationHandling dialogConfigurationHandling;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly IEventPublisher eventPublisher;
    private readonly ICurrentIdentity currentIdentity;
    /// <summary>
    /// After a close the banner stays hidden for this span: closed at day 0, it is still hidden at
    /// day 6 and may show again from day 7.
    /// </summary>
    private static readonly TimeSpan promotionBannerDismissTimeSpan = TimeSpan.FromDays(7);

    private bool isPromotionBannerVisible;
    /// <summary>
    /// Changed only through UpdatePromotionBanner, which raises PropertyChanged for bindings.
    /// </summary>
    public bool IsPromotionBannerVisible
    {
        get => isPromotionBannerVisible;
        private set => SetAndRaisePropertyChanged(ref isPromotionBannerVisible, value);
    }

    public ICommand OnCloseCommand { get; }
    public ICommand OpenWriteProCommand { get; }

    private readonly CompositeDisposable compositeDisposable = new();

    public WritePromotionBannerViewModel(
        ICurrentUser currentUser,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentIdentity currentIdentity,
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler,
        IDialogConfigurationHandling dialogConfigurationHandling,
        IDisplayExternalSites displayExternalSites,
        IDateTimeOffsetSource dateTimeOffsetSource,
        IEventPublisher eventPublisher)
    {
        this.currentIdentity = currentIdentity;
        this.dialogConfigurationHandling = dialogConfigurationHandling;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
        this.eventPublisher = eventPublisher;

        OnCloseCommand = new SimpleCommand(() =>
        {
            // The timestamp is stored before UpdatePromotionBanner runs, so the elapsed time it
            // sees is about zero, below seven days, and the banner hides immediately.
            dialogConfigurationHandling.WriteTabPromotionBannerCloseTimestamp = dateTimeOffsetSource.UtcNow;
            eventPublisher.Publish(new TabPromotionBannerStatistic(
                TabPromotionBannerStatistic.BannerTab.Write,
                TabPromotionBannerStatistic.Action.Closed));
            UpdatePromotionBanner(currentUserFeatures.UserFeatures);
        });

        OpenWriteProCommand = new SimpleCommand(() => displayExternalSites.ShowWriteProSite(
            ContractsUtm.WriteMessageOnBackOfFree,
            ContractsViewOpenedKind.IntegratedWriteFooter));

        // track access token changes to dismiss the banner when user gets logged out
        this.currentIdentity.ObserveAccessTokenChanges
            .StartWith(currentIdentity.GetAccessTokenWithoutRefresh())
            .Select(accessToken => accessToken.IsInvoluntarilyLogout())
            .DistinctUntilChanged()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                // The emitted logout flag is ignored; visibility is recomputed from the latest
                // user features. DistinctUntilChanged means this runs only when the logout status
                // flips, not on every token refresh.
                UpdatePromotionBanner(currentUserFeatures.UserFeatures);
            })
            .DisposeLaterBy(compositeDisposable);

        // track changes which might influence the promotion banner visibility
        currentTextsViewModel.ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
            .StartWith(string.Empty)
            .CombineLatest(
                currentUserFeatures.ObserveUserFeatureChanges
                    .StartWith(currentUserFeatures.UserFeatures),
                currentUser.ObserveUserChanges
                    .StartWith(currentUser.User),
                (_, features, _) => features)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(UpdatePromotionBanner)
            .DisposeLaterBy(compositeDisposable);
    }

    private void UpdatePromotionBanner(
        UserFeatures userFeatures)
    {
        // All three conditions must hold: no involuntary logout, at least seven days since the
        // last close, and free access to the Write product.
        IsPromotionBannerVisible =
            !currentIdentity.GetAccessTokenWithoutRefresh().IsInvoluntarilyLogout()
            && dateTimeOffsetSource.UtcNow - dialogConfigurationHandling.WriteTabPromotionBannerCloseTimestamp >= promotionBannerDismissTimeSpan
            && userFeatures.IsUsingFreeAccessForProduct(ContractsProduct.Write);
    }

    /// <summary>
    /// Publishes the displayed statistic only when called; nothing in this class calls it, so the
    /// caller decides when the banner counts as shown.
    /// </summary>
    public void SendDisplayedStatistic() => eventPublisher.Publish(new TabPromotionBannerStatistic(
        TabPromotionBannerStatistic.BannerTab.Write,
        TabPromotionBannerStatistic.Action.Displayed));

    /// <summary>
    /// Disposing the composite stops both subscriptions, so no further visibility updates occur
    /// afterwards.
    /// </summary>
    public void Dispose() => compositeDisposable.Dispose();
}
