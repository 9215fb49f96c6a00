using System.Net.Http;

namespace DeepL.Rpc.Http;

// An HTTP client that is rebuilt when the proxy settings (or the signed-in user) change: read CurrentHttpClient per request.
public interface IHttpClientBuild
{
    HttpClient CurrentHttpClient { get; }
}
