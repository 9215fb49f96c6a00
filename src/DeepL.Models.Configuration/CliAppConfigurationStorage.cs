/*
 * Read-only storage for settings given as name/value pairs in the program arguments.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Program;

namespace DeepL.Models.Configuration;

internal class CliAppConfigurationStorage : IAppConfigurationStorage, IContainerInstance
{
    private readonly IDictionary<string, string> cliSettings;

    public AppConfigurationSource Source => AppConfigurationSource.Cli;
    public bool CanEditValues => false;

    public CliAppConfigurationStorage(IProgramArguments programArguments)
    {
        // The pairs are copied once, so this storage sees the arguments as they were at
        // construction.
        cliSettings = new Dictionary<string, string>(programArguments.AppConfiguration);
    }

    public object? GetValue(string settingName)
    {

        if (!cliSettings.TryGetValue(settingName, out var settingValue)) {
            return null;
        }

        return settingValue;
    }

    /// <summary>
    /// Presence of the key decides, so a setting passed with an empty value still takes precedence
    /// over lower-priority sources.
    /// </summary>
    public bool IsResponsible(string settingName) => cliSettings.ContainsKey(settingName);

    public bool SetValue(string settingName, object? value)
    {
        // CLI is readonly
        return false;
    }

    public bool ClearValue(string settingName)
    {
        // CLI is readonly
        return false;
    }
}
