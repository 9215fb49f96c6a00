/*
 * Supplies the settings for the whole run. On the first Get it tries the environment file chosen
 * in the hidden menu and falls back to the built-in settings if that yields nothing. A Lazy caches
 * the result, so the files are read at most once per process.
 */
using DeepL.Models.App;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using Newtonsoft.Json;

namespace DeepL.ViewModels.Settings;

// The environment of this run: the `*.settings.json` file selected in the hidden menu's Environment tab
// (CustomEnvironmentConfiguration in HiddenMenuEnvironmentConfigFile), else the built-in settings. Read once per run.
internal sealed class GetSettings : IGetSettings, IContainerInstance
{
    private readonly Lazy<ISettings> settings;

    public GetSettings(IAppSpecificPaths appSpecificPaths, IOriginalSettings originalSettings, ILogger logger)
    {
        // The cast to the nullable interface lets ?? pick originalSettings whenever loading
        // returns null.
        settings = new Lazy<ISettings>(() => (ISettings?)LoadSelectedEnvironment(appSpecificPaths, logger) ?? originalSettings);
    }

    public ISettings Get() => settings.Value;

    private static SettingsDto? LoadSelectedEnvironment(IAppSpecificPaths appSpecificPaths, ILogger logger)
    {
        try
        {
            if (!File.Exists(appSpecificPaths.HiddenMenuEnvironmentConfigFile))
            {
                return null;
            }

            var configuration = JsonConvert.DeserializeObject<CustomEnvironmentConfiguration>(File.ReadAllText(appSpecificPaths.HiddenMenuEnvironmentConfigFile));
            // A missing or null selected path, or a configuration file holding JSON null, means
            // there is no custom environment.
            if (configuration?.SelectedEnvironmentPath is not { } selectedEnvironmentPath)
            {
                return null;
            }

            var customSettings = JsonConvert.DeserializeObject<SettingsDto>(File.ReadAllText(selectedEnvironmentPath));
            logger.Info("Using custom environment settings from {File} (server {Server})", selectedEnvironmentPath, customSettings?.Server ?? "");
            return customSettings;
        }
        catch (Exception e)
        {
            // Any failure, such as an unreadable selected file or malformed JSON, is logged and
            // ends in the built-in settings instead of an exception.
            logger.Error("Could not load the selected environment settings, using the built-in settings: {Exception}", e);
            return null;
        }
    }
}
