using System.Globalization;
using DeepL.Models.Configuration;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.ViewModels.Localization;

/// <summary>
/// Provides the current culture to use as set in app configuration
/// </summary>
internal sealed class AppConfigurationCultureProxy : IAppConfigurationCultureProxy, IContainerInstance
{
    /// <summary>
    /// The app configuration to use as source for the cultures to use
    /// </summary>
    public required IAppConfiguration AppConfiguration { get; init; }

    /// <summary>
    /// A logger
    /// </summary>
    public required ILogger Logger { get; init; }

    /// <summary>
    /// Constructor
    /// </summary>
    public AppConfigurationCultureProxy(IAppConfigurationRegistry appConfigurationRegistry)
    {
        // The empty default registers the setting for user editing. An empty or whitespace value
        // means no UI language is configured.
        appConfigurationRegistry.RegisterAppConfigurationSetting(uiLanguageAppConfigKey, string.Empty, settingIsEditableByUser: true);
    }

    #region IAppConfigurationCultureProxy

    /// <inheritdoc />
    public CultureInfo? CultureInfoByAppConfiguration => configuredCultureInfo ?? (configuredCultureInfo = DetermineConfiguredCultureInfo());
    
    /// <inheritdoc />
    public bool HasCultureInfoByAppConfiguration => CultureInfoByAppConfiguration != null;

    #endregion IAppConfigurationCultureProxy

    /// <summary>
    /// Backing field for <see cref="CultureInfoByAppConfiguration"/>
    /// </summary>
    private CultureInfo? configuredCultureInfo;
    
    /// <summary>
    /// Determines the configured culture as defined via the application configuration 
    /// </summary>
    /// <returns>The determined culture info or null in case it isn't defined</returns>
    private CultureInfo? DetermineConfiguredCultureInfo()
    {
        // A null result is not kept by CultureInfoByAppConfiguration, so this runs again on each
        // access until a culture is found.
        try
        {
            string? currentCultureName = AppConfiguration.GetValueOrDefault<string>(uiLanguageAppConfigKey, string.Empty);
            // The name is trimmed first, so " de-DE " resolves to de-DE.
            return !string.IsNullOrWhiteSpace(currentCultureName)
                ? new CultureInfo(currentCultureName.Trim())
                : null;
        }
        catch (Exception e)
        {
            // Any failure, including an unknown culture name, is logged and treated as no
            // configured culture.
            Logger.Error("Could not determine ui language from app configuration: {Exception}", e);
            return null;
        }
    }
    
    /// <summary>
    /// The app configuration key to access the ui language within the app configuration system
    /// </summary>
    internal static readonly string uiLanguageAppConfigKey = "app.uilanguage";
}
