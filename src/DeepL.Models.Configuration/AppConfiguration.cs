/*
 * Serves typed setting values by resolving each registered name to the highest-priority storage
 * that holds it. The raw storage value is cached per name, and strings are converted with the
 * setting's registered converter. Reads go through GetValueObject, which fills the cache. SetValue
 * drops the cached entry before writing, so the next read queries the storages again. Every public
 * method first checks the name against the registry and throws ArgumentException for unknown names
 * or mismatched types.
 */
using DeepL.Models.Configuration.Types;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using System.Collections.Concurrent;

namespace DeepL.Models.Configuration;

internal sealed class AppConfiguration : IAppConfiguration, IContainerInstance
{
    private readonly ILogger logger;
    private readonly IAppConfigurationStorages storages;
    private readonly IAppConfigurationRegistry registry;

    /// <summary>
    /// Holds raw storage results per name, including null when no storage has the setting. An entry
    /// stays until SetValue is called for that name.
    /// </summary>
    private readonly ConcurrentDictionary<string, object?> cachedSettings = new();

    public AppConfiguration(ILogger logger, IAppConfigurationStorages storages, IAppConfigurationRegistry registry)
    {
        this.logger = logger;
        this.storages = storages;
        this.registry = registry;
    }

    public object? GetValueObject(string settingName)
    {
        // Runs before the cache lookup, so an unregistered name throws on every call.
        var setting = CheckRegistry(settingName);

        if (cachedSettings.TryGetValue(settingName, out var cachedValue)) {
            return cachedValue;
        }

        var storage = storages.GetStorageForSetting(settingName);
        var settingValue = storage?.GetValue(settingName);
        // TryAdd keeps an entry that another thread added first, but this call still returns its
        // own read.
        cachedSettings.TryAdd(settingName, settingValue);

        // Logging happens only on a cache miss, so each setting is logged once until it is written
        // again.
        if (setting.ShowInLog) {
            var source = storage?.Source ?? AppConfigurationSource.Default;
            logger.Info("Read app configuration ({Source}): {SettingName} = {SettingValue}", source.ToString(), settingName, settingValue?.ToString() ?? "<null>");
        }

        return settingValue;
    }

    public T? GetValue<T>(string settingName)
    {
        // This sits outside the try, so an unregistered name or a type mismatch propagates as
        // ArgumentException instead of being logged.
        var setting = CheckRegistry<T>(settingName);

        try {
            if (GetValueObject(settingName) is { } value) {
                // Storage text goes through the converter, so "42" for an int setting gives 42.
                // Non-string objects are cast directly. A missing value gives the registered
                // DefaultValue. A failing conversion or cast is logged and yields default(T).
                return value switch {
                    string stringValue => setting.SettingType.ConvertFromStringToType(stringValue),
                    _ => (T)value
                };
            } else {
                return setting.DefaultValue;
            }
        } catch (Exception e) {
            logger.Error("Could not get app configuration setting for {Setting}: {Exception}", settingName, e);
            return default;
        }
    }

    public T GetValueOrDefault<T>(string settingName, T defaultValue)
    {
        // For value types such as int, GetValue never returns null, so defaultValue only takes
        // effect for reference types like string.
        return GetValue<T>(settingName) ?? defaultValue;
    }

    public void SetValue<T>(string settingName, T? value)
    {
        var setting = CheckRegistry<T>(settingName);
        // The target is whichever storage currently answers for the name. If no storage holds a
        // value anywhere, there is no target and the write is skipped.
        var storage = storages.GetStorageForSetting(settingName);
        if (storage is not { CanEditValues: true }) {
            // target storage is readonly, all values are read-only
            return;
        }

        // Removing the cached entry before writing makes the next read go back to the storages.
        if (cachedSettings.ContainsKey(settingName) && !cachedSettings.TryRemove(settingName, out _)) {
            logger.Info("Could not remove cached value for setting {0}", settingName);
        }
        
        // A null value clears the stored entry instead of writing it.
        if (value is not null) {
            try {
                storage.SetValue(settingName, value);
                if (setting.ShowInLog) {
                    logger.Info("Write app configuration ({Source}): {SettingName} = {SettingValue}", storage.Source.ToString(), settingName, value.ToString() ?? "<null>");
                }
            } catch (Exception e) {
                logger.Error("Could not set app configuration setting for {Setting} to value {Value}: {Exception}", settingName, value, e);
            }
        } else {
            try {
                storage.ClearValue(settingName);
                if (setting.ShowInLog) {
                    logger.Info("Clear app configuration ({Source}): {SettingName}", storage.Source.ToString(), settingName);
                }
            } catch (Exception e) {
                logger.Error("Could not clear app configuration setting for {Setting}: {Exception}", settingName, e);
            }
        }
    }

    public bool IsReadOnly(string settingName)
    {
        CheckRegistry(settingName);
        // Having no responsible storage also counts as read-only.
        return storages.GetStorageForSetting(settingName)?.CanEditValues != true;
    }

    public AppConfigurationSource GetSource(string settingName)
    {
        CheckRegistry(settingName);
        // Default here means no storage currently holds a value for the name.
        return storages.GetStorageForSetting(settingName)?.Source ?? AppConfigurationSource.Default;
    }

    private IAppConfigurationSetting CheckRegistry(string settingName) 
    {
        var setting = registry.GetAppConfigurationSettingByName(settingName);
        if (setting is null) {
            throw new ArgumentException($"App configuration setting {settingName} is not registered");
        }

        return setting;
    }
    
    private IAppConfigurationSetting<T> CheckRegistry<T>(string settingName)
    {
        // For example, requesting a setting registered as int with T = string throws here.
        if (CheckRegistry(settingName) is not IAppConfigurationSetting<T> setting) {
            throw new ArgumentException($"App configuration setting {settingName} is not of specified type {typeof(T)}");
        }

        return setting;
    }
}
