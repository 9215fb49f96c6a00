/*
 * Drives the quick-translate tab of the mini window. Four commands each record a close-reason
 * statistic, close the mini window and then open another view. Two subscriptions watch for user
 * and user-feature changes on the main scheduler and raise property-changed events for the derived
 * properties. Those properties read the current user or features every time they are read. The
 * host calls OnInit first to store the request, then OnShow and OnHide as the tab appears and
 * disappears, and finally Dispose to end both subscriptions.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.ContextualPopup;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.Oidc.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate;

internal sealed class QuickTranslateMiniDeepLPageViewModel : AbstractMiniDeepLPageViewModel,
    IQuickTranslateMiniDeepLPageViewModel
{
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly ICurrentUser currentUser;
    private readonly IMiniDeepLViewModel miniDeepLViewModel;
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly IQuickTranslateTranslationProvider translateTranslationProvider;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IDialogConfigurationHandling dialogConfigurationHandling;
    private readonly IQuickTranslateTracker quickTranslateTracker;

    public QuickTranslateMiniDeepLPageViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler,
        IDisplayMainWindow displayMainWindow,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentUser currentUser,
        IDisplayExternalSites displayExternalSites,
        IDisplayOidcLogin displayOidcLogin,
        IMiniDeepLViewModel miniDeepLViewModel,
        IQuickTranslateTranslationProvider translateTranslationProvider,
        IDialogConfigurationHandling dialogConfigurationHandling,
        IMiniDeepLLogger miniDeepLLogger,
        IQuickTranslateTrackerFactory trackerFactory,
        IDisplayOidcSignUp displayOidcSignUp)
    {
        this.currentTextsViewModel = currentTextsViewModel;
        this.displayMainWindow = displayMainWindow;
        this.currentUserFeatures = currentUserFeatures;
        this.currentUser = currentUser;
        this.miniDeepLViewModel = miniDeepLViewModel;
        this.translateTranslationProvider = translateTranslationProvider;
        this.dialogConfigurationHandling = dialogConfigurationHandling;

        // The tracker is bound to the mini window's request at construction. It does not use the
        // Request property, which stays unset until OnInit runs.
        this.quickTranslateTracker = trackerFactory.Create(this.miniDeepLViewModel.Request);

        // The statistic is recorded before the window closes. Unlike the other three commands,
        // sign-up also brings up the main window before the sign-up flow starts.
        ShowSignUpCommand = new SimpleCommand(() =>
        {
            miniDeepLLogger.Info("Opening sign up page");
            this.quickTranslateTracker.RecordQuickTranslateCloseStatistic(
                MiniDeepLQuickTranslateCloseReason.SignUpOpened);
            this.miniDeepLViewModel.CloseWindow();
            this.ShowMainWindow();
            displayOidcSignUp.Show(
                UtmCampaign.FreeAccountRegisterView.ToParameterString());
        });

        ShowTryProCommand = new SimpleCommand(() =>
        {
            miniDeepLLogger.Info("Opening try pro page");
            this.quickTranslateTracker.RecordQuickTranslateCloseStatistic(
                MiniDeepLQuickTranslateCloseReason.TryProOpened);
            this.miniDeepLViewModel.CloseWindow();
            displayExternalSites.ShowProSite(UtmCampaign.FreeAccountTryPro, ViewOpenedKind.OpenOtherViewEvent);
        });

        // Login opens together with the main window, set to the account settings page.
        ShowLoginCommand = new SimpleCommand(() =>
        {
            miniDeepLLogger.Info("Opening login view");
            this.quickTranslateTracker.RecordQuickTranslateCloseStatistic(
                MiniDeepLQuickTranslateCloseReason.LoginOpened);
            this.miniDeepLViewModel.CloseWindow();
            displayOidcLogin.ShowWithMainWindow(MainWindowPage.AccountSettings);
        });

        UpgradeCommand = new SimpleCommand(() =>
        {
            miniDeepLLogger.Info("Opening upgrade page");
            this.quickTranslateTracker.RecordQuickTranslateCloseStatistic(
                MiniDeepLQuickTranslateCloseReason.UpgradeOpened);
            this.miniDeepLViewModel.CloseWindow();
            displayExternalSites.ShowProSite(UtmCampaign.FreeAccountUpgrade, ViewOpenedKind.OpenOtherViewEvent);
        });

        // StartWith pushes the current user once, so the bindings refresh right after subscribing
        // and not only on the next change. ObserveOn moves the property-changed notifications onto
        // the main scheduler.
        currentUser
            .ObserveUserChanges
            .StartWith(currentUser.User)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                RaisePropertyChanged(nameof(IsAnonymousUser));
                RaisePropertyChanged(nameof(IsFreeUser));
            })
            .DisposeLaterBy(this.compositeDisposable);

        // Uses the same pattern as the user subscription. A change in features can alter the
        // length limit, the Pro badge and the tooltip, so all three are raised.
        currentUserFeatures
            .ObserveUserFeatureChanges
            .StartWith(currentUserFeatures.UserFeatures)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                RaisePropertyChanged(nameof(MaxTextLength));
                RaisePropertyChanged(nameof(IsProBadgeVisible));
                RaisePropertyChanged(nameof(TabToolTipText));
            })
            .DisposeLaterBy(this.compositeDisposable);
    }

    public override string TabTitle => this.currentTextsViewModel.CurrentTexts.miniDeepL_quickTranslate_tabTitle;

    public override ContextualPopupPageIdentifier Identifier => ContextualPopupPageIdentifier.QuickTranslate;

    public bool IsProBadgeVisible => currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.Translator);

    public bool IsEnabled => currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Translator);

    /// <summary>
    /// A service level other than Free, Pro or Disabled gives an empty tooltip.
    /// </summary>
    public string TabToolTipText => this.currentUserFeatures.UserFeatures.Translator.ServiceLevel switch
    {
        UserFeaturesServiceLevel.Free =>
            currentTextsViewModel.CurrentTexts.miniDeepL_quickTranslate_tabToolTipFree,
        UserFeaturesServiceLevel.Pro =>
            currentTextsViewModel.CurrentTexts.miniDeepL_quickTranslate_tabToolTipPro,
        UserFeaturesServiceLevel.Disabled =>
            currentTextsViewModel.CurrentTexts.miniDeepL_quickTranslate_tabToolTipDisabled,

        _ => string.Empty
    };

    /// <summary>
    /// This stays null until OnInit assigns it, and OnShow reads its SourceText, so OnInit has to
    /// run before OnShow.
    /// </summary>
    public ContextualPopupRequest Request { get; private set; } = null!;

    public int MaxTextLength => currentUserFeatures.UserFeatures.Translator.MaxCharacterCountPerRequest;

    public bool IsAnonymousUser => currentUser.User.IsAnonymous;
    /// <summary>
    /// An anonymous user always gets false here and in IsProUser, whatever access the user features
    /// report.
    /// </summary>
    public bool IsFreeUser => !currentUser.User.IsAnonymous && currentUser.User.UserFeatures.IsUsingFreeAccessForProduct(UserProduct.Translator);
    public bool IsProUser => !currentUser.User.IsAnonymous && currentUser.User.UserFeatures.IsUsingProAccessForProduct(UserProduct.Translator);

    /// <summary>
    /// This reads the mini window's request, not Request. A referral open hides the nudge and sets
    /// HighlightReplace, so in that case the replace action is emphasized in place of the nudge.
    /// </summary>
    public bool ShowNudge => !this.dialogConfigurationHandling.HasQuickTranslateNudgeBeenShown && 
                             this.miniDeepLViewModel.Request.OpenType != ContextualPopupOpenType.Referral;

    public bool HighlightReplace => this.miniDeepLViewModel.Request.OpenType == ContextualPopupOpenType.Referral;

    public ICommand ShowSignUpCommand { get; }
    public ICommand ShowTryProCommand { get; }
    
    public ICommand ShowLoginCommand { get; }
    
    public ICommand UpgradeCommand { get; }

    public void OnInit(ContextualPopupRequest req)
    {
        Request = req;
    }

    /// <summary>
    /// Every time the tab is shown, the opening-page statistic and the feature usage are recorded.
    /// </summary>
    public void OnShow()
    {
        this.quickTranslateTracker.RecordQuickTranslateStatistic(
            MiniDeepLQuickTranslateStatistic.Action.OpeningPage, null);

        this.quickTranslateTracker.RecordFeatureUsage(Features.MiniDeeplQuickTranslate);
        
        // Expensive Task (translation) is started in background
        if (this.translateTranslationProvider.QuickTranslationState == QuickTranslationState.Preparing)
        {
            // A translation is scheduled only while the provider reports Preparing. In any other
            // state, showing the tab starts nothing new.
            this.translateTranslationProvider.ScheduleFirstTranslation(this.Request.SourceText);
        }
    }

    public void OnHide()
    {
        // Hiding the tab cancels any translation still running, so work does not continue for a
        // page that is no longer visible.
        this.translateTranslationProvider.CancelTranslation();
    }

    public void OnNudgeShown()
    {
        // Storing this flag makes ShowNudge false from the next read on, so the nudge appears only
        // once across openings.
        this.dialogConfigurationHandling.HasQuickTranslateNudgeBeenShown = true;
        this.quickTranslateTracker.RecordQuickTranslateStatistic(
            MiniDeepLQuickTranslateStatistic.Action.OpeningPage, null);
    }

    private void ShowMainWindow()
    {
        displayMainWindow.DisplayWindow();
    }

    /// <summary>
    /// Field initializers run before the constructor body, so this container already exists when
    /// the constructor adds its subscriptions, even though it is declared down here.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();

    public void Dispose()
    {
        // Disposing the container ends both subscriptions, and after that no further
        // property-changed events are raised from user or feature changes.
        this.compositeDisposable.Dispose();
    }
}
