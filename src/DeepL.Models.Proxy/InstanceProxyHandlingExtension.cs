using System.Net;

namespace DeepL.Models.Proxy;

/// <summary>
/// Provides extension methods of type <see cref="IInstanceProxyHandling"/> for internal use.
/// </summary>
public static class InstanceProxyHandlingExtension
{
    /// <summary>
    /// Builds a string for <see cref="WebProxy(string)"/>.
    /// </summary>
    /// <param name="proxyHandling">The object to extend</param>
    public static string BuildProxyServerString(this IInstanceProxyHandling proxyHandling)
    {
        if (proxyHandling.ProxyHost.IndexOf("://", StringComparison.Ordinal) > 0)  // check if contains protocol, but ignore if it starts with
        {
            return $"{proxyHandling.ProxyHost}:{proxyHandling.ProxyPort}";
        }

        return $"http://{proxyHandling.ProxyHost}:{proxyHandling.ProxyPort}";
    }
    
    /// <summary>
    /// Determines whether the current settings are applyable.
    /// </summary>
    /// <param name="proxyHandling">The object to extend</param>
    /// <returns>
    /// <b>true</b> when the proxy should be used and the values are within a valid range and <see cref="Uri.TryCreate(string?,System.UriKind,out System.Uri?)"/> returns true; 
    /// otherwise <b>false</b>
    /// </returns>
    public static bool AreSettingsApplyable(this IInstanceProxyHandling proxyHandling)
    {
        // Port 0, which is also the default, passes the range check. RelativeOrAbsolute lets a
        // string that fails as an absolute URI still pass as a relative one.
        return proxyHandling.UseProxy && 
               !string.IsNullOrWhiteSpace(proxyHandling.ProxyHost) &&
               proxyHandling.ProxyPort is >= 0 and <= 65535 &&
               Uri.TryCreate(proxyHandling.BuildProxyServerString(), UriKind.RelativeOrAbsolute, out _);
    }
    
    /// <summary>
    /// Determines whether the credentials are applyable.
    /// </summary>
    /// <param name="proxyHandling">The object to extend</param>
    /// <returns>
    /// <b>true</b> when the proxy should be used and credentials should be used; 
    /// otherwise <b>false</b>
    /// </returns>
    public static bool AreCredentialsApplyable(this IInstanceProxyHandling proxyHandling)
    {
        // Credentials only count when the proxy itself is on. An empty password disables them just
        // like a blank username.
        return proxyHandling.UseProxy && 
               proxyHandling.UseProxyCredentials && 
               !string.IsNullOrWhiteSpace(proxyHandling.ProxyUsername) &&
               proxyHandling.ProxyPassword.Length > 0;
    }
}
