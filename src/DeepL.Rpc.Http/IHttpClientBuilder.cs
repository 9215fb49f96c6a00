using System.Net.Http;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Http;

// Collects the options of an HTTP client; each With... returns the same builder, Create() hands out the client.
public interface IHttpClientBuilder
{
    IHttpClientBuilder WithoutAccessToken();

    IHttpClientBuilder WithoutCommonRequestHeader();

    // The client is not rebuilt when the signed-in user changes.
    IHttpClientBuilder WithoutUserChange();

    IHttpClientBuilder WithTimeout(TimeSpan timeout);

    IHttpClientBuilder WithLogLevel(Severity severity);

    IHttpClientBuilder WithCustomUserAgent(string userAgent);

    IHttpClientBuilder WithDefaultHeader(string name, string value);

    // Runs on every client this build creates.
    IHttpClientBuilder WithHttpClient(Action<HttpClient> configureHttpClient);

    IHttpClientBuild Create();
}
