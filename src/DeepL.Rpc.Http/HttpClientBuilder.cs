/*
 * Collects options into an immutable HttpClientBuilderConfiguration and passes it to the store,
 * which returns the build for it. Each option method replaces the field with a changed copy made
 * by a record with-expression and returns this same instance. Calls therefore chain, and for
 * single-valued options a later call overrides an earlier one. Create uses the configuration as it
 * stands at that moment, so later With calls do not touch a build already returned.
 */
using System.Net.Http;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Http;

internal sealed class HttpClientBuilder : IHttpClientBuilder, ITransient
{
    private readonly IHttpClientBuilderStore httpClientBuilderStore;
    private HttpClientBuilderConfiguration configuration = new();

    public HttpClientBuilder(IHttpClientBuilderStore httpClientBuilderStore)
    {
        this.httpClientBuilderStore = httpClientBuilderStore;
    }

    public IHttpClientBuilder WithoutAccessToken() => With(configuration with { UseAccessToken = false });

    public IHttpClientBuilder WithoutCommonRequestHeader() => With(configuration with { UseCommonRequestHeader = false });

    public IHttpClientBuilder WithoutUserChange() => With(configuration with { RebuildOnUserChange = false });

    public IHttpClientBuilder WithTimeout(TimeSpan timeout) => With(configuration with { Timeout = timeout });

    public IHttpClientBuilder WithLogLevel(Severity severity) => With(configuration with { LogLevel = severity });

    public IHttpClientBuilder WithCustomUserAgent(string userAgent) => With(configuration with { CustomUserAgent = userAgent });

    /// <summary>
    /// Headers are appended, not replaced: two calls with the same name keep both pairs, in call
    /// order.
    /// </summary>
    public IHttpClientBuilder WithDefaultHeader(string name, string value) =>
        With(configuration with { DefaultHeaders = configuration.DefaultHeaders.Add(new KeyValuePair<string, string>(name, value)) });

    /// <summary>
    /// Delegates are combined, so every registered action runs in the order added. The first call
    /// combines with null and gives just that action.
    /// </summary>
    public IHttpClientBuilder WithHttpClient(Action<HttpClient> configureHttpClient) =>
        With(configuration with { ConfigureHttpClient = configuration.ConfigureHttpClient + configureHttpClient });

    public IHttpClientBuild Create() => httpClientBuilderStore.GetOrCreate(configuration);

    private HttpClientBuilder With(HttpClientBuilderConfiguration newConfiguration)
    {
        configuration = newConfiguration;
        return this;
    }
}
