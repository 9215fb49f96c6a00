/*
 * Keeps the proxy settings for the local app data source. Host, port, the two on/off flags and the
 * username live on the options repository entity, while the password goes to a separate password
 * storage under a key derived from the instance id. GetValue and SetValue dispatch on setting-name
 * strings, and ClearValue resets a setting by passing a per-setting default through SetValue.
 * IsResponsible lets callers route only proxy setting names here.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using DeepL.Models.App;
using DeepL.Models.Configuration;
using DeepL.Models.Cryptography;
using DeepL.Models.Proxy;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Persistence.Configuration.Proxy;

internal sealed class LocalAppProxyConfigurationStorage : IAppConfigurationStorage, IContainerInstance
{
    private readonly IRepository<Options> repository;
    private readonly ILogger logger;
    private readonly IPasswordStorage passwordStorage;
    private readonly string passwordStoreKey;

    public AppConfigurationSource Source => AppConfigurationSource.SourceLocalAppData;

    public bool CanEditValues => true;

    public LocalAppProxyConfigurationStorage(IRepository<Options> repository, ILogger logger, IPasswordStorage passwordStorage, IAppInfo appInfo)
    {
        this.repository = repository;
        this.logger = logger;
        this.passwordStorage = passwordStorage;

        // Be independent from the password under which the application data is stored
        passwordStoreKey = $"{appInfo.InstanceId.ToString()}DeepLProxyCreds".DeterministicShuffle();
    }

    /// <summary>
    /// Unknown names yield null; the password is read from the password storage on every call
    /// rather than from the repository.
    /// </summary>
    public object? GetValue(string settingName)
    {
        var preferences = repository.Entity.InstancePreferences;

        return settingName switch
        {
            "proxy.active" => preferences.ProxyPreferences.UseProxy,
            "proxy.host" => preferences.ProxyPreferences.IpAddress,
            "proxy.port" => preferences.ProxyPreferences.Port,
            "proxy.activeCredentials" => preferences.ProxyPreferences.UseProxyCredentials,
            "proxy.username" => preferences.ProxyPreferences.Username,
            "proxy.password" => passwordStorage.Load(passwordStoreKey),
            _ => null,
        };
    }

    /// <summary>
    /// Returns true only when a known setting was written; a value of the wrong type makes its cast
    /// throw, which is logged and turns into false. Each non-password case saves the repository
    /// right away.
    /// </summary>
    public bool SetValue(string settingName, object? value)
    {
        try
        {
            var preferences = repository.Entity.InstancePreferences;

            switch (settingName)
            {
                case "proxy.active":
                    preferences.ProxyPreferences.UseProxy = (bool)value!;
                    repository.Save();
                    return true;

                case "proxy.host":
                    preferences.ProxyPreferences.IpAddress = (string)value!;
                    repository.Save();
                    return true;

                case "proxy.port":
                    preferences.ProxyPreferences.Port = (int)value!;
                    repository.Save();
                    return true;

                case "proxy.activeCredentials":
                    preferences.ProxyPreferences.UseProxyCredentials = (bool)value!;
                    repository.Save();
                    return true;

                case "proxy.username":
                    preferences.ProxyPreferences.Username = (string)value!;
                    repository.Save();
                    return true;

                // This case matches only a SecureString, so any other password value falls through
                // to default and returns false. An empty SecureString deletes the stored entry
                // instead of storing an empty one, and no repository save is needed here.
                case "proxy.password" when value is SecureString passwordValue:
                    if (passwordValue.Length > 0)
                        passwordStorage.Store(passwordStoreKey, passwordValue);
                    else
                        passwordStorage.Delete(passwordStoreKey);

                    return true;

                default:
                    return false;
            }
        }
        catch (Exception e)
        {
            logger.Error("Could not set local app configuration setting {Setting} to {Value}: {Exception}",
                    settingName, value, e);
            return false;
        }
    }

    /// <summary>
    /// Membership is checked against the shared name list, not against the literals in SetValue.
    /// </summary>
    public bool IsResponsible(string settingName)
        => InstanceProxyConfigurationNames.AllProxySettingNames.Contains(settingName);

    /// <summary>
    /// Clearing the port writes 0, the flags write false, and the password's empty SecureString
    /// becomes a Delete; any other name gets string.Empty. The object cast gives the switch the
    /// object type so the int and SecureString arms fit. Clearing works only while these constants
    /// equal the literals SetValue matches.
    /// </summary>
    public bool ClearValue(string settingName) => SetValue(settingName, settingName switch
    {
        InstanceProxyConfigurationNames.UseProxySettingName or InstanceProxyConfigurationNames.UseProxyCredentialsSettingName => (object)false,
        InstanceProxyConfigurationNames.ProxyPortSettingName => default(int),
        InstanceProxyConfigurationNames.ProxyPasswordSettingName => new SecureString(),
        _ => string.Empty,
    });
}
