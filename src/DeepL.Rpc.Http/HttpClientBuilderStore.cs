/*
 * Keeps one build per distinct configuration for the store's lifetime, made on first request by
 * the injected factory; entries are not removed.
 */
using DeepL.Utilities.DI;

namespace DeepL.Rpc.Http;

internal sealed class HttpClientBuilderStore : IHttpClientBuilderStore, IContainerInstance
{
    private readonly Func<HttpClientBuilderConfiguration, IHttpClientBuild> httpClientBuildFactory;
    private readonly ConcurrentDictionary<HttpClientBuilderConfiguration, Lazy<IHttpClientBuild>> builds = new();

    public HttpClientBuilderStore(Func<HttpClientBuilderConfiguration, IHttpClientBuild> httpClientBuildFactory)
    {
        this.httpClientBuildFactory = httpClientBuildFactory;
    }

    public IHttpClientBuild GetOrCreate(HttpClientBuilderConfiguration configuration) =>
        builds.GetOrAdd(configuration, c => new Lazy<IHttpClientBuild>(() => httpClientBuildFactory(c))).Value;
}
