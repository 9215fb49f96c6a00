using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Configuration;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Theming;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Preferences.Display;

namespace DeepL.ViewModels.Theming;

/// <summary>
///     The viewmodel responsible for handling ui theming and detecting os ui settings
/// </summary>
internal sealed class UiThemingViewModel : ViewModelBase, IUiThemingViewModel, IContainerInstance, IDisposable
{
    internal static readonly string themeAppConfigKey = "app.uitheme";
    private static readonly SupportedUiTheme defaultSupportedUiTheme = SupportedUiTheme.Light;
    private static readonly string themeKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Themes\Personalize";
    private readonly BehaviorSubject<SupportedUiTheme> appliedThemeSubject;

    private readonly CompositeDisposable compositeDisposable = new();

    private readonly IAppConfiguration appConfiguration;
    private readonly IInstancePreferencesHandling instancePreferencesHandling;
    private readonly ILogger logger;
    private readonly IRegistryKeyInfo themeKeyInfo;
    private readonly IUiThemeApplier uiThemeApplier;
    private UiTheme osTheme;

    private UiTheme uiTheme;

    public UiThemingViewModel(IUiThemeApplier uiThemeApplier, IRegistryManager registryManager,
        IOsPreferencesObserver osPreferencesObserver, IInstancePreferencesHandling instancePreferencesHandling,
        IAppConfiguration appConfiguration, IAppConfigurationRegistry appConfigurationRegistry, ILogger logger)
    {
        this.instancePreferencesHandling = instancePreferencesHandling;
        this.appConfiguration = appConfiguration;
        this.logger = logger;

        themeKeyInfo = registryManager.Get(themeKey);
        this.uiThemeApplier = uiThemeApplier;

        // Empty or unrecognized values make DetermineUiThemeFromAppConfig return null, so the
        // saved user preference is used.
        appConfigurationRegistry.RegisterAppConfigurationSetting<string>(themeAppConfigKey, string.Empty, false);

        // Get the os theme
        osTheme = DetectUiThemeOfOs();
        // Get the theme settings from app config and from the local settings
        uiTheme = DetermineUiThemeFromAppConfig() ?? instancePreferencesHandling.UserUiTheme;

        // Listen to os ui preference changes and update track os theme changes
        osPreferencesObserver.ObserveSettingsChanges.Subscribe(_ => OsTheme = DetectUiThemeOfOs())
            .DisposeLaterBy(compositeDisposable);
        // Apply theme 
        var supportedUiTheme = DetermineUiThemeToUse();
        // AppliedTheme reads this subject. It starts with the theme applied on the next line, so
        // late subscribers get the current value at once.
        appliedThemeSubject = new BehaviorSubject<SupportedUiTheme>(supportedUiTheme);
        this.uiThemeApplier.ApplyUiTheme(supportedUiTheme);
    }

    /// <summary>
    ///     Retrieves the current user setting for the translator theming
    /// </summary>
    public UiTheme UiTheme
    {
        get => uiTheme;
        set
        {
            // An unchanged value returns here, so nothing is re-applied or saved.
            if (!SetAndRaisePropertyChanged(ref uiTheme, value)) return;
            // The value is saved even when it came from the app config. At startup the app config
            // still wins over the saved preference.
            UpdateThemeInUi();
            // Save the setting to the local settings
            SaveThemeSetting();
        }
    }

    /// <summary>
    ///     Returns the theme being currently used by the os
    /// </summary>
    public UiTheme OsTheme
    {
        get => osTheme;
        private set
        {
            if (!SetAndRaisePropertyChanged(ref osTheme, value)) return;
            // OS changes are only re-applied, never saved to preferences.
            UpdateThemeInUi();
        }
    }

    /// <summary>
    ///     Returns the currently applied theming. This is the equivalent of: <code>DetermineUiThemeToUse</code>
    /// </summary>
    public SupportedUiTheme AppliedTheme => appliedThemeSubject.Value;

    /// <inheritdoc />
    public IObservable<SupportedUiTheme> ObserveAppliedThemeChanges => appliedThemeSubject.AsObservable();

    /// <summary>
    ///     Respond to changes in theming settings and apply the correct theme
    /// </summary>
    private void UpdateThemeInUi()
    {
        var newTheme = DetermineUiThemeToUse();
        // The theme is applied before it is published, so subscribers see it in effect.
        // BehaviorSubject does not skip repeats, so an OS change can re-emit the same theme.
        uiThemeApplier.ApplyUiTheme(newTheme);
        appliedThemeSubject.OnNext(newTheme);
    }

    /// <summary>
    ///     Saves the user ui theme setting to the local settings
    /// </summary>
    private void SaveThemeSetting()
    {
        instancePreferencesHandling.UserUiTheme = UiTheme;
    }

    /// <summary>
    ///     Evaluates the theme setting via the <code>AppConfiguration</code> setting.
    ///     This setting overrules the user settings.
    /// </summary>
    /// <returns></returns>
    private UiTheme? DetermineUiThemeFromAppConfig()
    {
        var appConfigSetting = appConfiguration.GetValue<string>(themeAppConfigKey);
        // Trimmed and case-insensitive, so " Dark " gives Dark. Null, empty or other text gives
        // null.
        return appConfigSetting?.Trim().ToLowerInvariant() switch
        {
            "light" => UiTheme.Light,
            "dark" => UiTheme.Dark,
            "system" => UiTheme.System,
            _ => null
        };
    }

    /// <summary>
    ///     Evaluates the correct Theme to use when considering all settings and choices (user/app config/...)
    /// </summary>
    /// <returns></returns>
    private SupportedUiTheme DetermineUiThemeToUse()
    {
        // Under System, only an OS theme of Dark gives dark. Light, or the zero value from a
        // failed detection, falls back to Light.
        return UiTheme switch
        {
            UiTheme.Dark => SupportedUiTheme.Dark,
            UiTheme.Light => SupportedUiTheme.Light,
            UiTheme.System => OsTheme == UiTheme.Dark ? SupportedUiTheme.Dark : defaultSupportedUiTheme,
            _ => defaultSupportedUiTheme
        };
    }

    /// <summary>
    ///     Returns the os theme depending on it's registry setting. Returns the default theme value if registry setting is not found.
    /// </summary>
    /// <returns></returns>
    private UiTheme DetectUiThemeOfOs()
    {
        try
        {
            var appsUseLightTheme = themeKeyInfo.OpenKey()?.GetValue("AppsUseLightTheme");
            // A missing key or a non-int value falls through to default(UiTheme). Among integers,
            // only 1 means light, and 0 or anything else is dark.
            if (appsUseLightTheme is int i)
            {
                return i switch
                {
                    1 => UiTheme.Light,
                    _ => UiTheme.Dark
                };
            }
        }
        catch (Exception ex)
        {
            // Logged and not rethrown, so neither the constructor nor the OS change handler fails
            // on registry errors.
            logger.Warning("Could not determine current Ui theme: {Exception}", ex);
        }

        return default;
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Ends the OS preference subscription, so later OS changes no longer re-apply the theme.
        compositeDisposable.Dispose();
    }
}
