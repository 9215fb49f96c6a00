namespace DeepL.Models.Proxy;

/// <inheritdoc />
public static class InstanceProxyConfigurationNames
{
    /// <inheritdoc />
    public const string UseProxySettingName = "proxy.active";

    /// <inheritdoc />
    public const string ProxyHostSettingName = "proxy.host";

    /// <inheritdoc />
    public const string ProxyPortSettingName = "proxy.port";

    /// <inheritdoc />
    public const string UseProxyCredentialsSettingName = "proxy.activeCredentials";

    /// <inheritdoc />
    public const string ProxyUsernameSettingName = "proxy.username";
    
    /// <inheritdoc />
    public const string ProxyPasswordSettingName = "proxy.password";
    
    /// <inheritdoc />
    public static readonly string[] AllProxySettingNames =
    [
        UseProxySettingName,
        ProxyHostSettingName,
        ProxyPortSettingName,
        UseProxyCredentialsSettingName,
        ProxyUsernameSettingName,
        ProxyPasswordSettingName
    ];
}
