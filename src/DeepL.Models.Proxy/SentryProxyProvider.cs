/*
 * Turns the proxy settings into the nullable values the Sentry logging side asks for, forwarding
 * the change stream unchanged. Each property rechecks the settings on every read and yields null
 * when they don't qualify.
 */
using System.Security;
using JetBrains.Annotations;
using DeepL.Utilities.Sentry.Logging;

namespace DeepL.Models.Proxy;

[UsedImplicitly]
internal class SentryProxyProvider : ISentryProxyProvider
{
    private readonly IInstanceProxyHandling instanceProxyHandling;

    /// <inheritdoc />
    public IObservable<System.Reactive.Unit> ObserveChange => instanceProxyHandling.ObserveChange;
    
    /// <inheritdoc />
    public string? SentryProxyUrl
    {
        get
        {
            if (!instanceProxyHandling.AreSettingsApplyable())
            {
                return null;
            }

            return instanceProxyHandling.BuildProxyServerString();
        }
    }
    
    /// <inheritdoc />
    public string? SentryProxyUsername
    {
        get
        {
            // Username and password share this check, so both are null or both are returned.
            if (!instanceProxyHandling.AreCredentialsApplyable())
            {
                return null;
            }

            return instanceProxyHandling.ProxyUsername;
        }
    }

    /// <inheritdoc />
    public SecureString? SentryProxyPassword
    {
        get
        {
            if (!instanceProxyHandling.AreCredentialsApplyable())
            {
                return null;
            }

            return instanceProxyHandling.ProxyPassword;
        }
    }

    public SentryProxyProvider(IInstanceProxyHandling instanceProxyHandling)
    {
        this.instanceProxyHandling = instanceProxyHandling;
    }
}
