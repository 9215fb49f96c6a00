/*
 * Root contract for a multi-tab window that holds the per-area view models declared in the other
 * HiddenMenu interfaces, from audio and browser extension to environments, experiments, feature
 * gates and web views. It also holds culture, region, localization, statistics and telemetry
 * views. Beside them sit settable switches and values for logging, routes, extra options, history
 * size, character limits and the sign-in browser choice. Several are paired with a get-only Can-
 * or Is- flag that a view can use to enable controls. SelectedTabIndex tracks the open tab, and
 * Refresh and Reset complete the contract.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using DeepL.ViewModels.HiddenMenu.Audio;
using DeepL.ViewModels.HiddenMenu.BrExt;
using DeepL.ViewModels.HiddenMenu.Configuration;
using DeepL.ViewModels.HiddenMenu.Experiments;
using DeepL.ViewModels.HiddenMenu.FeatureGates;
using DeepL.ViewModels.HiddenMenu.FeatureUsageHistory;
using DeepL.ViewModels.HiddenMenu.General;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.HiddenMenu.WebView;
using DeepL.ViewModels.Localization;

namespace DeepL.ViewModels.HiddenMenu;

public interface IHiddenMenuViewModel
{
    ICommand CloseAppCommand { get; }
    ICommand SetKeysLocalization { get; }

    ICultureInfoSettingsViewModel CultureInfoSettingsViewModel { get; }

    IRegionInfoViewModel RegionInfoViewModel { get; }

    IHiddenMenuEnvironmentViewModel EnvironmentViewModel { get; }

    IHiddenMenuRegistryViewModel RegistryViewModel { get; }

    ISentStatisticsViewModel SentStatisticsViewModel { get; }

    ILocalizationEditViewModel LocalizationEditViewModel { get; }

    IOverwriteUserFeaturesViewModel OverwriteUserFeaturesViewModel { get; }

    IHiddenMenuGeneralViewModel HiddenMenuGeneralViewModel { get; }

    IHiddenMenuWebViewViewModel HiddenWebViewViewModel { get; }

    ITelemetryDataViewModel TelemetryDataViewModel { get; }

    IHiddenMenuAppConfigurationViewModel AppConfigurationViewModel { get; }

    IFeatureUsageHistoryViewModel FeatureUsageHistoryViewModel { get; }

    IHiddenMenuExperimentViewModel HiddenMenuExperimentViewModel { get; }

    IHiddenMenuFeatureGatesViewModel FeatureGatesViewModel { get; }

    IHiddenMenuAudioViewModel HiddenMenuAudioViewViewModel { get; }

    IHiddenMenuBrExtViewModel HiddenMenuBrExtViewModel { get; }

    int SelectedTabIndex { get; set; }

    bool GrpcDebugLogging { get; set; }

    bool ActivityDebugLogging { get; set; }

    string BetaChannelRoute { get; set; }

    string JiraRoute { get; set; }

    string TestBrowserAuthentication { get; set; }

    /// <summary>
    /// XDeepLOptions is settable, while CanUseXDeepLOptions is get-only, so a view can lock the
    /// field.
    /// </summary>
    string XDeepLOptions { get; set; }

    bool CanUseXDeepLOptions { get; }

    int TranslationHistoryMinItemCount { get; set; }

    bool IsAdmin { get; }

    bool IsFocusExternalElementActive { get; }

    /// <summary>
    /// Read-only here, unlike the settable second-based intervals in the audio and experiments
    /// contracts.
    /// </summary>
    int SessionIdUpdateIntervalMinutes { get; }

    bool IsMainWindowBlocked { get; set; }

    int QuickTranslateProMaxCharacterCount { get; set; }

    int QuickWriteProMaxCharacterCount { get; set; }

    /// <summary>
    /// Pairs with the get-only CanChangeInternalBrowserUsage in the same way as the options flag
    /// above.
    /// </summary>
    bool UseInternalBrowserForOidc { get; set; }

    bool CanChangeInternalBrowserUsage { get; }

    bool SimulateCefError { get; }

    void Refresh();
    void Reset();
}
