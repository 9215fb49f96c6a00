/*
 * Builds an HttpClient from a HttpClientBuilderConfiguration and swaps in a freshly built one
 * whenever a rebuild trigger fires. CreateHttpClient stacks the handlers and headers. The
 * constructor builds the first client and subscribes the rebuild, and CurrentHttpClient hands out
 * whichever client was built last. Dispose ends the subscription and disposes only the current
 * client.
 */
using System.Net;
using System.Net.Http;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Proxy;
using DeepL.Models.RequestHeader;
using DeepL.Rpc.Interceptors;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Http;

// One HTTP client built from a configuration: instance proxy, access token, user agent, logging, common and default
// headers. It is built again when the proxy settings are applied and, unless configured otherwise, when the user changes.
internal sealed class HttpClientBuild : IHttpClientBuild, ITransient, IDisposable
{
    private readonly HttpClientBuilderConfiguration configuration;
    private readonly IInstanceProxyHandling instanceProxyHandling;
    private readonly ICommonRequestHeaderProvider commonRequestHeaderProvider;
    private readonly Func<HttpMessageHandler, HttpClientAccessTokenDelegate> accessTokenDelegateFactory;
    private readonly Func<string, HttpMessageHandler, HttpClientCustomUserAgentDelegate> customUserAgentDelegateFactory;
    private readonly Func<Severity, HttpMessageHandler, HttpClientLoggingDelegate> loggingDelegateFactory;
    private readonly CompositeDisposable compositeDisposable = new();
    /// <summary>
    /// Replaced by the rebuild subscription without a lock; readers get either the old client or
    /// the new one.
    /// </summary>
    private HttpClient currentHttpClient;

    public HttpClientBuild(
        HttpClientBuilderConfiguration configuration,
        IInstanceProxyHandling instanceProxyHandling,
        ICurrentUser currentUser,
        ICommonRequestHeaderProvider commonRequestHeaderProvider,
        Func<HttpMessageHandler, HttpClientAccessTokenDelegate> accessTokenDelegateFactory,
        Func<string, HttpMessageHandler, HttpClientCustomUserAgentDelegate> customUserAgentDelegateFactory,
        Func<Severity, HttpMessageHandler, HttpClientLoggingDelegate> loggingDelegateFactory)
    {
        this.configuration = configuration;
        this.instanceProxyHandling = instanceProxyHandling;
        this.commonRequestHeaderProvider = commonRequestHeaderProvider;
        this.accessTokenDelegateFactory = accessTokenDelegateFactory;
        this.customUserAgentDelegateFactory = customUserAgentDelegateFactory;
        this.loggingDelegateFactory = loggingDelegateFactory;

        currentHttpClient = CreateHttpClient();

        // Example: user ids A, A, B arrive; DistinctUntilChanged yields A then B, Skip(1) drops
        // the first id A, and only the switch to B rebuilds.
        var rebuildTriggers = configuration.RebuildOnUserChange
            ? instanceProxyHandling.ObserveChange.Merge(currentUser.ObserveUserChanges.Select(user => user.UserId).DistinctUntilChanged().Skip(1).Select(_ => System.Reactive.Unit.Default))
            : instanceProxyHandling.ObserveChange;
        // Each trigger builds a complete new client from the current proxy settings and
        // configuration; nothing of the old client is reused.
        rebuildTriggers
            .Subscribe(_ => currentHttpClient = CreateHttpClient())
            .DisposeLaterBy(compositeDisposable);
    }

    // A replaced client is not disposed: requests that are still running on it finish.
    public HttpClient CurrentHttpClient => currentHttpClient;

    private HttpClient CreateHttpClient()
    {
        // Each wrapper receives the handler built so far, so the proxy handler is innermost and
        // logging outermost: a request passes logging, the custom user agent, the access token and
        // then the proxy handler.
        HttpMessageHandler handler = CreateProxyHandler();
        if (configuration.UseAccessToken)
        {
            handler = accessTokenDelegateFactory(handler);
        }

        if (configuration.CustomUserAgent is { } userAgent)
        {
            handler = customUserAgentDelegateFactory(userAgent, handler);
        }

        handler = loggingDelegateFactory(configuration.LogLevel, handler);

        var httpClient = new HttpClient(handler);
        // Without a configured timeout, the HttpClient default of 100 seconds applies.
        if (configuration.Timeout is { } timeout)
        {
            httpClient.Timeout = timeout;
        }

        // Common headers are added before the configuration's own default headers.
        if (configuration.UseCommonRequestHeader)
        {
            foreach (var header in commonRequestHeaderProvider.CommonRequestHeaders)
            {
                httpClient.DefaultRequestHeaders.Add(header.Key, header.Value);
            }
        }

        foreach (var header in configuration.DefaultHeaders)
        {
            httpClient.DefaultRequestHeaders.Add(header.Key, header.Value);
        }

        // Runs last, so it can change anything set above.
        configuration.ConfigureHttpClient?.Invoke(httpClient);
        return httpClient;
    }

    // The proxy of the proxy preferences when they are active and valid, otherwise the system's.
    private HttpClientHandler CreateProxyHandler()
    {
        var handler = new HttpClientHandler();
        if (instanceProxyHandling.AreSettingsApplyable())
        {
            // Credentials are attached only when AreCredentialsApplyable; otherwise the proxy is
            // used without any.
            handler.Proxy = new WebProxy(instanceProxyHandling.BuildProxyServerString())
            {
                Credentials = instanceProxyHandling.AreCredentialsApplyable()
                    ? new NetworkCredential(instanceProxyHandling.ProxyUsername, instanceProxyHandling.ProxyPassword)
                    : null
            };
            handler.UseProxy = true;
        }

        return handler;
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
        // Clients replaced earlier are not disposed here.
        currentHttpClient.Dispose();
    }
}
