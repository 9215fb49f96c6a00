/*
 * Proxy settings kept with the instance preferences; a new instance has the proxy off and port
 * zero.
 */
namespace DeepL.Persistence.Option.Entities;

internal sealed class ProxyPreferences
{
    public bool UseProxy { get; set; }
    public string IpAddress { get; set; } = string.Empty;
    public int Port { get; set; }
    public bool UseProxyCredentials { get; set; }
    public string Username { get; set; } = string.Empty;
}
