/*
 * Read-only base for settings held as values under one registry key. Subclasses choose the
 * registry space and path. The key is opened once in the constructor and reused for every read.
 */
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;

namespace DeepL.Models.Configuration;

internal abstract class AbstractRegistryAppConfigurationStorage : IAppConfigurationStorage
{
    private readonly IRegistryKey? registryKey;
    private readonly ILogger logger;

    public abstract AppConfigurationSource Source { get; }
    public bool CanEditValues => false;
    
    protected AbstractRegistryAppConfigurationStorage(IRegistryManager registryManager, ILogger logger, RegistrySpace registrySpace, string registryPath)
    {
        this.logger = logger;

        try {
            registryKey = registryManager.Get(registryPath, registrySpace).OpenKey(true);
        } catch (Exception e) {
            this.logger.Error("Could not open registry key '{Path}' in '{Space}': {Exception}", registryPath, registrySpace, e);
            registryKey = null;
        }
    }

    public object? GetValue(string settingName)
    {
        try {
            // Whatever type the registry holds, the result is its ToString text, which the
            // setting's converter parses later.
            return registryKey?.GetValue(settingName)?.ToString();
        } catch (Exception e) {
            logger.Error("Could not get value from registry key {Setting}: {Exception}", settingName, e);
            return null;
        }
    }

    /// <summary>
    /// Responsibility means a value exists right now, so each check performs a registry read.
    /// </summary>
    public bool IsResponsible(string settingName) => GetValue(settingName) is not null;

    public bool SetValue(string settingName, object? value)
    {
        // registry is readonly
        return false;
    }

    public bool ClearValue(string settingName)
    {
        // registry is readonly
        return false;
    }
}
