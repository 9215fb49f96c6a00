/*
 * Holds the UI culture and passes each culture it takes through every registered handler in turn
 * before storing it. The constructor only computes the starting value. SetCurrentCulture also
 * makes the result the process default and the calling thread's UI culture, and logs it.
 */
using System.Globalization;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Culture;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Localization;

namespace DeepL.Views.Localization;

/// <summary>
/// The UI culture. CultureInfoSettingsViewModel sets it once it has chosen the UI language; until then it is the one
/// configured for the app, else the user's choice, else the operating system's.
/// </summary>
internal sealed class CurrentCultureInfo : ICurrentCultureInfo, ISetCurrentCultureInfo, IContainerInstance
{
    private readonly IUiCultureInfoHandler[] uiCultureInfoHandlers;
    private readonly ILogger logger;

    /// <summary>
    /// Captured once at construction, before SetCurrentCulture can change
    /// CultureInfo.CurrentUICulture.
    /// </summary>
    public CultureInfo OsCulture { get; } = CultureInfo.CurrentUICulture;

    public CultureInfo CurrentCulture { get; private set; }

    public CurrentCultureInfo(
        IInstancePreferencesHandling instancePreferencesHandling,
        IEnumerable<IUiCultureInfoHandler?> uiCultureInfoHandlers,
        IAppConfigurationCultureProxy appConfigurationCultureProxy,
        ILogger logger)
    {
        // Null entries are dropped and the order is kept, because each handler receives the
        // previous handler's output.
        this.uiCultureInfoHandlers = uiCultureInfoHandlers.OfType<IUiCultureInfoHandler>().ToArray();
        this.logger = logger;
        CurrentCulture = Adjust(appConfigurationCultureProxy.CultureInfoByAppConfiguration
                                ?? instancePreferencesHandling.SelectedUiLanguage
                                ?? OsCulture);
    }

    public void SetCurrentCulture(CultureInfo culture)
    {
        CurrentCulture = Adjust(culture);
        // The default covers threads started later, while CurrentUICulture changes only the
        // calling thread.
        CultureInfo.DefaultThreadCurrentUICulture = CurrentCulture;
        CultureInfo.CurrentUICulture = CurrentCulture;
        logger.Info("UI culture is now '{Culture}'.", CurrentCulture.Name);
    }

    private CultureInfo Adjust(CultureInfo culture)
        => uiCultureInfoHandlers.Aggregate(culture, (current, handler) => handler.Handle(current));
}
