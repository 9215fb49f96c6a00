/*
 * Backs a developer-only settings page with commands that reset first-run and user settings, open
 * folders and the newest log, copy identifiers and tokens to the clipboard, refresh or clear
 * tokens, force a garbage collection and send a test crash report. Many commands end by publishing
 * a Notification through the event publisher so the user sees what happened. Three Rx
 * subscriptions set up in the constructor keep the session ID and token display strings current.
 * Each subscription is seeded with the current value and delivers on the main scheduler, and all
 * three are held in one CompositeDisposable that Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Settings;
using DeepL.Models.App;
using DeepL.Models.Browser;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.InstanceId;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Session;
using DeepL.Models.TranslationHistory;
using DeepL.Utilities.Events;
using DeepL.Utilities.Process;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Sentry.Logging;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.App;

namespace DeepL.ViewModels.HiddenMenu.General;

internal sealed class HiddenMenuGeneralViewModel : ViewModelBase, IHiddenMenuGeneralViewModel
{
    private readonly IDialogConfigurationHandling dialogConfigurationHandling;
    private readonly IFeaturesModalPageConfigurationHandling featuresModalPageConfigurationHandling;
    private readonly IHiddenMenuConfigurationHandling hiddenMenuConfigurationHandling;
    private readonly IEventPublisher eventPublisher;
    private readonly IAppSpecificPaths appSpecificPaths;
    private readonly IProcessHelper processHelper;
    private readonly ISentryCaptureException sentryCaptureException;
    private readonly IInstanceIdRepository instanceIdRepository;
    private readonly IFeatureUsageHistory featureUsageHistory;
    /// <summary>
    /// Owns the three constructor subscriptions; disposing it stops further updates to SessionId,
    /// AccessToken, AccessTokenExpiryDate and RefreshToken.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly ITranslationHistoryConsent translationHistoryConsent;

    public ObservableCollection<IOpenFolderAction> OpenFolderActions { get; }
    /// <summary>
    /// Set by the view; while it is null, OpenFolderCommand does nothing.
    /// </summary>
    public IOpenFolderAction? SelectedOpenFolderAction { get; set; }
    public ICommand OpenFolderCommand { get; }

    public ObservableCollection<IShowDialogAction> ShowDialogActions { get; }
    public IShowDialogAction? SelectedShowDialogAction { get; set; }
    public ICommand ShowDialogCommand { get; }
    
    public ICommand ResetIsFirstStartCommand { get; }
    public ICommand ResetUserSettingsCommand { get; }
    public ICommand OpenLogFileCommand { get; }
    public ICommand RemoveOldTranslationHistoryItemsCommand { get; }
    public ICommand SendExampleSentryCrashReportCommand { get; }
    
    public ICommand CopyUserIdCommand { get; }
    /// <summary>
    /// Read from the repository on each access rather than captured once.
    /// </summary>
    public string InstanceId => instanceIdRepository.Id.ToString();

    private string sessionId = string.Empty;

    public string SessionId
    {
        get => sessionId;
        private set => SetAndRaisePropertyChanged(ref sessionId, value);
    }

    public ICommand CopySessionIdCommand { get; }

    private string refreshToken = string.Empty;
    public string RefreshToken
    {
        get => refreshToken;
        private set => SetAndRaisePropertyChanged(ref refreshToken, value);
    }

    /// <summary>
    /// Display form only: the token shortened with LimitLength(10) followed by its Reason; the full
    /// token is copied only by CopyAccessTokenCommand.
    /// </summary>
    private string accessToken = string.Empty;
    public string AccessToken
    {
        get => accessToken;
        private set => SetAndRaisePropertyChanged(ref accessToken, value);
    }

    private string accessTokenExpiryDate = string.Empty;
    public string AccessTokenExpiryDate
    {
        get => accessTokenExpiryDate;
        private set => SetAndRaisePropertyChanged(ref accessTokenExpiryDate, value);
    }
    
    public ICommand CopyAccessTokenCommand { get; }
    public ICommand RefreshAccessTokenCommand { get; }
    public ICommand InvalidateAccessTokenCommand { get; }

    public ICommand GcCollectCommand { get; }
    /// <summary>
    /// Captured once at construction and not updated afterwards.
    /// </summary>
    public string DotNetVersion { get; }

    public HiddenMenuGeneralViewModel(IEnumerable<IOpenFolderAction> openFolderActions,
        IEnumerable<IShowDialogAction> showDialogActions,
        IEventPublisher eventPublisher,
        IAppSpecificPaths appSpecificPaths,
        IDialogConfigurationHandling dialogConfigurationHandling,
        IFeaturesModalPageConfigurationHandling featuresModalPageConfigurationHandling,
        IHiddenMenuConfigurationHandling hiddenMenuConfigurationHandling,
        ITranslationHistoryHandling translationHistoryHandling,
        ITranslationHistoryConsent translationHistoryConsent,
        IProcessHelper processHelper,
        ISentryCaptureException sentryCaptureException,
        IClipboardWriter clipboardWriter,
        IInstanceIdRepository instanceIdRepository,
        IHaveMainScheduler haveMainScheduler,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        ISessionManager sessionManager,
        ICurrentIdentity currentIdentity,
        IIdentityTokenSetter identityTokenSetter,
        IFeatureUsageHistory featureUsageHistory,
        IDotNetVersionSource dotNetVersionSource)
    {
        this.eventPublisher = eventPublisher;
        this.appSpecificPaths = appSpecificPaths;
        this.processHelper = processHelper;
        this.sentryCaptureException = sentryCaptureException;
        this.dialogConfigurationHandling = dialogConfigurationHandling;
        this.featuresModalPageConfigurationHandling = featuresModalPageConfigurationHandling;
        this.hiddenMenuConfigurationHandling = hiddenMenuConfigurationHandling;
        this.instanceIdRepository = instanceIdRepository;
        this.translationHistoryConsent = translationHistoryConsent;
        this.featureUsageHistory = featureUsageHistory;

        // Injected actions arrive in no guaranteed order; sorting by Caption gives the pick list a
        // stable order, e.g. AppData, Executable, Hidden menu.
        OpenFolderActions = new ObservableCollection<IOpenFolderAction>(openFolderActions.OrderBy(action => action.Caption));
        // Runs whichever action is selected; with no selection the null-conditional call makes
        // this a no-op.
        OpenFolderCommand = new SimpleCommand(() =>
            SelectedOpenFolderAction?.Action());

        ShowDialogActions = new ObservableCollection<IShowDialogAction>(showDialogActions.OrderBy(action => action.Caption));
        ShowDialogCommand = new SimpleCommand(() =>
            SelectedShowDialogAction?.Action());
        
        ResetIsFirstStartCommand = new SimpleCommand(ResetIsFirstRun);
        ResetUserSettingsCommand = new SimpleCommand(ResetUserSettingsExecute);
        OpenLogFileCommand = new SimpleCommand(OpenLogs);
        SendExampleSentryCrashReportCommand = new SimpleCommand(DoSendExampleSentryCrashReport);
        
        GcCollectCommand = new SimpleCommand(() =>
        {
            // GC.Collect is scheduled on the background scheduler so the command returns without
            // blocking the caller; the notice is therefore published before the collection has
            // necessarily run.
            haveBackgroundScheduler.BackgroundScheduler.Schedule(GC.Collect);
            InformUser("GC.Collect() triggered");
        });
        
        // Bound directly to the history handler's Clean, with no notice afterwards.
        RemoveOldTranslationHistoryItemsCommand  = new SimpleCommand(translationHistoryHandling.Clean);
        
        CopyUserIdCommand = new SimpleAsyncCommand(async () =>
        {
            // The notice appears only when the clipboard write reports success.
            if (await clipboardWriter.WriteTextToClipboardAsync(InstanceId))
            {
                InformUser("client-id copied to clipboard");
            }
        });
        
        CopySessionIdCommand = new SimpleAsyncCommand(async () =>
        {
            await clipboardWriter.WriteTextToClipboardAsync(SessionId);
            InformUser("SessionID copied to clipboard");
        });

        CopyAccessTokenCommand = new SimpleAsyncCommand(async () =>
        {
            // Copies the full current token without triggering a refresh, unlike the shortened
            // AccessToken display.
            await clipboardWriter.WriteTextToClipboardAsync(currentIdentity.GetAccessTokenWithoutRefresh().Token);
            InformUser("AccessToken copied to clipboard");
        });
        
        RefreshAccessTokenCommand = new SimpleAsyncCommand(async () =>
        {
            // The notice is published only after the awaited call completes; any resulting token
            // change reaches AccessToken through the subscription below, not through this command.
            await currentIdentity.GetOrRefreshAccessTokenAsync();
            InformUser("Refresh triggered");
        });
        
        InvalidateAccessTokenCommand = new SimpleCommand(() =>
        {
            // Clears both tokens in one call, tagging the change with
            // AccessTokenReason.Invalidate.
            identityTokenSetter.ClearTokens(AccessTokenReason.Invalidate);
            InformUser("Access and refresh tokens invalidated");
        });

        // StartWith seeds the current session ID so the property is filled right away instead of
        // waiting for the next change; ObserveOn makes the setter, and its property-change
        // notification, run on the main scheduler.
        sessionManager.ObserveSessionId
            .StartWith(sessionManager.SessionId) // https://www.introtorx.com/Content/v1.0.10621.0/03_LifetimeManagement.html#StartWith
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(s =>
            {
                SessionId = s.Equals(Guid.Empty) ? "<none>" : s.ToString();
            })
            .DisposeLaterBy(compositeDisposable);
        
        // Seeded with the token read without refresh, so building this view model does not itself
        // start a refresh.
        currentIdentity.ObserveAccessTokenChanges
            .StartWith(currentIdentity.GetAccessTokenWithoutRefresh())
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(a =>
            {
                if (!a.IsEmpty())
                {
                    AccessToken = $"{a.Token.LimitLength(10)} ({a.Reason})";
                    AccessTokenExpiryDate = a.ExpiresAt.ToString();
                }
                else
                {
                    AccessToken = $"<none> ({a.Reason})";
                    AccessTokenExpiryDate = string.Empty;
                }
            })
            .DisposeLaterBy(compositeDisposable);
        
        // Seeded with the current refresh token so RefreshToken is set before any change arrives.
        currentIdentity.ObserveRefreshTokenChanges
            .StartWith(currentIdentity.RefreshToken)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(r =>
            {
                // Only presence is shown; the refresh token value never reaches a bindable
                // property.
                RefreshToken = !r.IsEmpty() ? "<present>" : "<none>";
            })
            .DisposeLaterBy(compositeDisposable);
        
        DotNetVersion = dotNetVersionSource.GetVersion().ToString();
    }

    /// <summary>
    /// Writes first-run values back into dialog configuration: flags to false, states to Unknown,
    /// the preferences page index to 0 and the banner close timestamps to DateTimeOffset.MinValue.
    /// It then clears visited feature pages, translation-history consent and feature usage history.
    /// Nothing here reloads the UI, so the closing notice asks for a restart.
    /// </summary>
    private void ResetIsFirstRun()
    {
        dialogConfigurationHandling.IsManualFirstStart = true;
        dialogConfigurationHandling.HasOnboardingScreenBeenShownAtStart = false;
        dialogConfigurationHandling.HasDesktopSurveyBaloonBeenShown = false;
        dialogConfigurationHandling.HasTranslationHistoryPrivacyHintBeenShown = false;
        dialogConfigurationHandling.HasQuickTranslateNudgeBeenShown = false;
        dialogConfigurationHandling.HasImageTranslationNudgeBeenShown = false;
        dialogConfigurationHandling.WalledState = LoginWallState.Unknown;
        dialogConfigurationHandling.LastPreferencesPageIndex = 0;
        dialogConfigurationHandling.HasAssistantNudgeBeenShown = false;
        dialogConfigurationHandling.TextTranslatorTabPromotionBannerCloseTimestamp = DateTimeOffset.MinValue;
        dialogConfigurationHandling.WriteTabPromotionBannerCloseTimestamp = DateTimeOffset.MinValue;
        dialogConfigurationHandling.ImageTranslatorTabPromotionBannerCloseTimestamp = DateTimeOffset.MinValue;
        dialogConfigurationHandling.DocumentTranslationTabPromotionBannerCloseTimestamp = DateTimeOffset.MinValue;
        dialogConfigurationHandling.HasQuickWriteNudgeBeenShown = false;
        dialogConfigurationHandling.FeatureIntroductionState = FeatureIntroductionState.Unknown;

        featuresModalPageConfigurationHandling.ClearVisitedFeaturesModelPageIdentifiers();
        
        translationHistoryConsent.DeleteAllConsent();

        featureUsageHistory.DeleteAll();

        InformUserToRestart("IsFirstRun reset.");
    }

    private void ResetUserSettingsExecute()
    {
        // The reset itself is left entirely to the hidden menu configuration handler.
        hiddenMenuConfigurationHandling.ResetUserSettings();
        InformUserToRestart("UserSettings reset.");
    }

    /// <summary>
    /// Appends " Please restart.", so "UserSettings reset." becomes "UserSettings reset. Please
    /// restart.".
    /// </summary>
    private void InformUserToRestart(string text)
    {
        InformUser(text + " Please restart.");
    }

    /// <summary>
    /// All user feedback in this class goes through here as a Notification event; the class holds
    /// no direct UI reference.
    /// </summary>
    private void InformUser(string text)
    {
        eventPublisher.Publish(new Notification(text));
    }

    private void OpenLogs()
    {
        // Searches only the top level of the logs subfolder under the app data directory and picks
        // the *.log file with the latest UTC write time; MaxBy yields null when no file matches.
        var latestLogFile = new DirectoryInfo(Path.Combine(appSpecificPaths.DeepLAppDataDirectory, "logs"))
            .EnumerateFiles("*.log")
            .MaxBy(fi => fi.LastWriteTimeUtc);
        
        if (latestLogFile is not null)
        {
            processHelper.OpenFile(latestLogFile.FullName);
        }
        else
        {
            InformUser("There is no log file to open.");
        }
    }

    private void DoSendExampleSentryCrashReport()
    {
        // The exception is actually thrown and caught so it carries a real stack trace before it
        // is handed to CaptureException; nothing propagates to the caller.
        try
        {
            throw new NullReferenceException("This is a test exception");
        }
        catch (Exception e)
        {
            sentryCaptureException.CaptureException(e);
        }
    }

    /// <summary>
    /// Ends the three display subscriptions; the properties keep their last values afterwards.
    /// </summary>
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
