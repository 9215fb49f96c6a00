/*
 * Backs a developer settings screen. It exposes the child view models for its tabs and wraps
 * single developer options as bindable properties that read through IReadDeveloperOptions and
 * write through ISetDeveloperOptions. Several setters also publish a notification telling the user
 * to restart. The constructor subscribes to user changes, starting with the current user and
 * observing on the main scheduler, to work out whether the internal-browser option can be changed
 * and what value it shows. Dispose ends that subscription.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.ViewModels.Localization;
using System.Windows.Input;
using DeepL.Models.Configuration;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu.General;
using DeepL.ViewModels.HiddenMenu.WebView;
using DeepL.ViewModels.HiddenMenu.Configuration;
using DeepL.ViewModels.HiddenMenu.Experiments;
using DeepL.ViewModels.HiddenMenu.FeatureGates;
using DeepL.ViewModels.HiddenMenu.FeatureUsageHistory;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.HiddenMenu.Audio;
using DeepL.Utilities.Events;
using DeepL.Utilities.Scheduling;
using DeepL.Models.Oidc.Api;
using DeepL.ViewModels.HiddenMenu.BrExt;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Notifications;
using DeepL.Utilities.Shell;


namespace DeepL.ViewModels.HiddenMenu;

internal sealed class HiddenMenuViewModel : ViewModelBase, IHiddenMenuViewModel
{
    public ICommand CloseAppCommand { get; }

    public ICommand SetKeysLocalization { get; }
    public ICultureInfoSettingsViewModel CultureInfoSettingsViewModel { get; }

    public IRegionInfoViewModel RegionInfoViewModel { get; }
    
    public ILocalizationEditViewModel LocalizationEditViewModel { get; }
    
    public IOverwriteUserFeaturesViewModel OverwriteUserFeaturesViewModel { get; }

    public IHiddenMenuGeneralViewModel HiddenMenuGeneralViewModel { get; }

    public IHiddenMenuEnvironmentViewModel EnvironmentViewModel { get; }

    public IHiddenMenuRegistryViewModel RegistryViewModel { get; }

    public IHiddenMenuWebViewViewModel HiddenWebViewViewModel { get; }
    
    public ISentStatisticsViewModel SentStatisticsViewModel { get; }

    public ITelemetryDataViewModel TelemetryDataViewModel { get; }

    public IHiddenMenuAppConfigurationViewModel AppConfigurationViewModel { get; }

    public IHiddenMenuAudioViewModel HiddenMenuAudioViewViewModel { get; }
    
    /// <summary>
    /// Required and init-only: the constructor does not assign it, so whoever creates the instance
    /// must set it in an object initializer.
    /// </summary>
    public required IFeatureUsageHistoryViewModel FeatureUsageHistoryViewModel { get; init; }

    public IHiddenMenuExperimentViewModel HiddenMenuExperimentViewModel { get; }
    
    /// <summary>
    /// Like FeatureUsageHistoryViewModel, this must be supplied through an object initializer when
    /// the instance is created.
    /// </summary>
    public required IHiddenMenuFeatureGatesViewModel FeatureGatesViewModel { get; init; }

    public IHiddenMenuBrExtViewModel HiddenMenuBrExtViewModel { get; }

    private readonly IReadDeveloperOptions readDeveloperOptions;
    private readonly ISetDeveloperOptions setDeveloperOptions;

    private readonly IServerInformation serverInformation;
    private readonly IEventPublisher eventPublisher;
    private readonly ICurrentAdminStatus currentAdminStatus;

    private readonly IDisplayFocusedExternalElementView displayFocusedExternalElementView;

    private readonly IMainWindowBlockStateToggler mainWindowBlockStateToggler;

    /// <summary>
    /// Holds the user-change subscription created in the constructor until Dispose releases it.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();

    private int selectedTabIndex;
    public int SelectedTabIndex
    {
        get => selectedTabIndex;
        set => SetAndRaisePropertyChanged(ref selectedTabIndex, value);
    }

    /// <summary>
    /// Has no backing field, so the getter reads the stored option each time. The setter writes,
    /// notifies and posts a restart notice on every assignment, even when the value is unchanged.
    /// For example, assigning true publishes "Grpc debug logging switched to 'True'. Please
    /// restart."
    /// </summary>
    public bool GrpcDebugLogging
    {
        get => readDeveloperOptions.GrpcDebugLogging;
        set
        {
            setDeveloperOptions.GrpcDebugLogging = value;
            RaisePropertyChanged();
            InformUserToRestart($"Grpc debug logging switched to '{value}'.");
        }
    }

    public bool ActivityDebugLogging
    {
        get => readDeveloperOptions.ActivityDebugLogging;
        set
        {
            setDeveloperOptions.ActivityDebugLogging = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// A null, empty or whitespace-only value produces the "cleared" message instead of echoing the
    /// value. The value itself is stored exactly as given.
    /// </summary>
    public string BetaChannelRoute
    {
        get => readDeveloperOptions.BetaChannelRoute;
        set
        {
            setDeveloperOptions.BetaChannelRoute = value;
            RaisePropertyChanged();
            InformUserToRestart(!string.IsNullOrWhiteSpace(value)
                ? $"BetaChannelRoute changed to '{value}'."
                : "BetaChannelRoute cleared.");
        }
    }

    public string JiraRoute
    {
        get => readDeveloperOptions.JiraRoute;
        set
        {
            setDeveloperOptions.JiraRoute = value;
            RaisePropertyChanged();
        }
    }

    public string TestBrowserAuthentication
    {
        get => readDeveloperOptions.TestBrowserAuthentication;
        set
        {
            setDeveloperOptions.TestBrowserAuthentication = value;
            RaisePropertyChanged();
            InformUserToRestart(!string.IsNullOrWhiteSpace(value)
                ? $"BrowserAuthentication for test environment changed to '{value}'."
                : "BrowserAuthentication for test environment cleared.");
        }
    }

    /// <summary>
    /// Gated by CanUseXDeepLOptions. Off the Test server the getter returns an empty string
    /// whatever is stored, and any assignment stores an empty string, which wipes the saved value.
    /// </summary>
    public string XDeepLOptions
    {
        get => CanUseXDeepLOptions ? readDeveloperOptions.XDeepLOptions : string.Empty;
        set
        {
            setDeveloperOptions.XDeepLOptions = CanUseXDeepLOptions ? value : string.Empty;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Evaluated on each read, so it follows the server at the time of access. No PropertyChanged
    /// is raised for it here.
    /// </summary>
    public bool CanUseXDeepLOptions => serverInformation.Server == RouteServer.Test;

    public int TranslationHistoryMinItemCount
    {
        get => readDeveloperOptions.TranslationHistoryMinItemCount;
        set
        {
            setDeveloperOptions.TranslationHistoryMinItemCount = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Also evaluated on each read from the current admin status, with no change notification
    /// raised here.
    /// </summary>
    public bool IsAdmin => currentAdminStatus.AdminStatus is AdminStatus.IsAdmin;

    private bool isFocusExternalElementVisible;
    public bool IsFocusExternalElementActive
    {
        get => isFocusExternalElementVisible;
        set
        {
            // The side effects run only when the value actually changes. The visibility checks
            // keep Show and Hide from being called on a view that is already in the requested
            // state.
            if (SetAndRaisePropertyChanged(ref isFocusExternalElementVisible, value))
            {
                if (value && !displayFocusedExternalElementView.IsVisible)
                {
                    displayFocusedExternalElementView.Show();
                }
                else if (!value && displayFocusedExternalElementView.IsVisible)
                {
                    displayFocusedExternalElementView.Hide();
                }
            }
        }
    }

    /// <summary>
    /// Exposes the stored TimeSpan as whole minutes by truncation, so 90 seconds reads as 1. The
    /// setter compares against that truncated value. With 90 seconds stored, assigning 1 does
    /// nothing, while assigning 2 stores exactly two minutes, notifies and asks for a restart.
    /// </summary>
    public int SessionIdUpdateIntervalMinutes
    {
        get => (int)readDeveloperOptions.SessionIdUpdateInterval.TotalMinutes;
        set
        {
            if (value != (int)readDeveloperOptions.SessionIdUpdateInterval.TotalMinutes)
            {
                setDeveloperOptions.SessionIdUpdateInterval = TimeSpan.FromMinutes(value);
                RaisePropertyChanged();
                InformUserToRestart("SessionId update interval changed.");
            }
        }
    }

    private bool isMainWindowBlockedBlocked;
    public bool IsMainWindowBlocked
    {
        get => isMainWindowBlockedBlocked;
        set
        {
            if (SetAndRaisePropertyChanged(ref isMainWindowBlockedBlocked, value))
            {
                // The toggler is called only on a real change, and it receives the new state.
                mainWindowBlockStateToggler.ToggleBlockState(isMainWindowBlockedBlocked);
            }
        }
    }

    public int QuickTranslateProMaxCharacterCount
    {
        get => readDeveloperOptions.QuickTranslateProMaxCharacterCount;
        set
        {
            // Unlike the logging options, this setter and the one below skip both the write and
            // the notification when the value equals the stored one.
            if (value != readDeveloperOptions.QuickTranslateProMaxCharacterCount)
            {
                setDeveloperOptions.QuickTranslateProMaxCharacterCount = value;
                RaisePropertyChanged();
            }
        }
    }

    public int QuickWriteProMaxCharacterCount
    {
        get => readDeveloperOptions.QuickWriteProMaxCharacterCount;
        set
        {
            if (value != readDeveloperOptions.QuickWriteProMaxCharacterCount)
            {
                setDeveloperOptions.QuickWriteProMaxCharacterCount = value;
                RaisePropertyChanged();
            }
        }
    }

    /// <summary>
    /// Local copy of the internal-browser option. The constructor and the user-change subscription
    /// assign it directly and bypass the setter, so their updates are not written back to the
    /// developer options.
    /// </summary>
    private bool useInternalBrowserForOidc;
    public bool UseInternalBrowserForOidc
    {
        get => useInternalBrowserForOidc;
        set
        {
            // The value is persisted only when it differs from the local copy.
            if (SetAndRaisePropertyChanged(ref useInternalBrowserForOidc, value))
            {
                setDeveloperOptions.UseInternalBrowserForOidc = value;
            }
        }
    }

    /// <summary>
    /// Assigned only from the user-change subscription, which is why the setter is private.
    /// </summary>
    private bool canChangeInternalBrowserUsage;
    public bool CanChangeInternalBrowserUsage
    {
        get => canChangeInternalBrowserUsage;
        private set => SetAndRaisePropertyChanged(ref canChangeInternalBrowserUsage, value);
    }

    private bool simulateCefError;
    public bool SimulateCefError
    {
        get => simulateCefError;
        set
        {
            // Follows the same pattern as UseInternalBrowserForOidc and is persisted only on
            // change. Its initial value is false and is not read from the stored options.
            if (SetAndRaisePropertyChanged(ref simulateCefError, value))
            {
                setDeveloperOptions.SimulateCefError = value;
            }
        }
    }
    
    public HiddenMenuViewModel(
        HiddenMenuEnvironmentViewModel environmentViewModel,
        HiddenMenuRegistryViewModel hiddenMenuRegistryViewModel,
        IHiddenMenuGeneralViewModel hiddenMenuGeneralViewModel,
        IHiddenMenuWebViewViewModel hiddenMenuHiddenWebViewViewModel,
        IHiddenMenuAppConfigurationViewModel hiddenMenuAppConfigurationViewModel,
        IHiddenMenuExperimentViewModel hiddenMenuExperimentViewModel,
        IHiddenMenuAudioViewModel hiddenMenuAudioViewViewModel,
        IHiddenMenuBrExtViewModel hiddenMenuBrExtViewModel,
        IShutdown shutdown,
        IHaveMainScheduler haveMainScheduler,
        IReadDeveloperOptions readDeveloperOptions,
        ICultureInfoSettingsViewModel cultureInfoSettingsViewModel,
        IRegionInfoViewModel regionInfoViewModel,
        IOverwriteUserFeaturesViewModel overwriteUserFeaturesViewModel,
        ISetDeveloperOptions setDeveloperOptions,
        ILocalizationEditViewModel localizationEditViewModel,
        IServerInformation serverInformation,
        IEventPublisher eventPublisher,
        ISentStatisticsViewModel sentStatisticsViewModel,
        ICurrentUser currentUser,
        ICurrentAdminStatus currentAdminStatus,
        ITelemetryDataViewModel telemetryDataViewModel,
        IDisplayFocusedExternalElementView displayFocusedExternalElementView,
        IMainWindowBlockStateToggler mainWindowBlockStateToggler,
        IAppConfiguration appConfiguration)
    {
        EnvironmentViewModel = environmentViewModel;
        RegistryViewModel = hiddenMenuRegistryViewModel;
        CultureInfoSettingsViewModel = cultureInfoSettingsViewModel;
        RegionInfoViewModel = regionInfoViewModel;
        LocalizationEditViewModel = localizationEditViewModel;
        HiddenMenuGeneralViewModel = hiddenMenuGeneralViewModel;
        HiddenWebViewViewModel = hiddenMenuHiddenWebViewViewModel;
        HiddenMenuExperimentViewModel = hiddenMenuExperimentViewModel;
        HiddenMenuAudioViewViewModel = hiddenMenuAudioViewViewModel;
        HiddenMenuBrExtViewModel = hiddenMenuBrExtViewModel;
        SentStatisticsViewModel = sentStatisticsViewModel;
        this.readDeveloperOptions = readDeveloperOptions;
        this.setDeveloperOptions = setDeveloperOptions;
        this.serverInformation = serverInformation;
        this.eventPublisher = eventPublisher;
        OverwriteUserFeaturesViewModel = overwriteUserFeaturesViewModel;
        this.currentAdminStatus = currentAdminStatus;
        TelemetryDataViewModel = telemetryDataViewModel;
        this.displayFocusedExternalElementView = displayFocusedExternalElementView;
        this.mainWindowBlockStateToggler = mainWindowBlockStateToggler;
        AppConfigurationViewModel = hiddenMenuAppConfigurationViewModel;
        // SetKeysLocalization calls into the same localization edit view model instance that is
        // exposed as LocalizationEditViewModel.
        CloseAppCommand = new SimpleCommand(shutdown.ShutdownApplication);
        SetKeysLocalization = new SimpleCommand(localizationEditViewModel.SetKeysLocalization);

        // Seeds the field from storage so the property has a value before the subscription's first
        // callback runs on the main scheduler.
        useInternalBrowserForOidc = this.readDeveloperOptions.UseInternalBrowserForOidc;

        // StartWith emits the current user first, so the internal-browser state is computed at
        // once and again on every user change. ObserveOn moves each update onto the main
        // scheduler, so PropertyChanged is raised there.
        currentUser.ObserveUserChanges
            .StartWith(currentUser.User)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(user =>
            {
                // The option can be changed only when configuration does not force the internal
                // browser (a missing key counts as false) and the user is not using an account.
                CanChangeInternalBrowserUsage = !appConfiguration.GetValueOrDefault("login.internalBrowser", false) && !user.UsingAnAccount;
                // A configuration value of true forces the internal browser on; otherwise the
                // stored developer option decides. The field is written directly and the change is
                // then announced by name.
                useInternalBrowserForOidc = appConfiguration.GetValueOrDefault("login.internalBrowser", false) || this.readDeveloperOptions.UseInternalBrowserForOidc;
                RaisePropertyChanged(nameof(UseInternalBrowserForOidc));
            })
            .DisposeLaterBy(compositeDisposable);
    }
        
    private void InformUserToRestart(string text)
    {
        // Appends " Please restart." to the text and publishes it as a Notification event.
        eventPublisher.Publish(new Notification($"{text} Please restart."));
    }

    public void Refresh()
    {
        // Only the app configuration tab is reloaded; the other child view models are left as they
        // are.
        AppConfigurationViewModel.Refresh();
    }

    public void Reset()
    {
        // Going through the property means the toggler is told to unblock only if the window was
        // blocked.
        IsMainWindowBlocked = false;
    }

    public void Dispose()
    {
        // Ends the user-change subscription; the child view models are not disposed here.
        compositeDisposable.Dispose();
    }
}
