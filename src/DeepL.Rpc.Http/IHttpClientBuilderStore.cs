namespace DeepL.Rpc.Http;

public interface IHttpClientBuilderStore
{
    // The same configuration gets the same build, so its HTTP client and connections are shared.
    IHttpClientBuild GetOrCreate(HttpClientBuilderConfiguration configuration);
}
