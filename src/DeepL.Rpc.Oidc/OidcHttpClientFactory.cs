/*
 * Gives the OIDC client library a delegate that builds one HTTP client configuration on first use
 * and returns that build's current HttpClient on every call after that. The client has no
 * user-change handling, no access token, no common request headers and a 10-second timeout.
 * Outside the live server, a developer options header is added when one is configured.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Rpc.Http;
using DeepL.Utilities.DI;
using System.Net.Http;
using IdentityModel.OidcClient;

namespace DeepL.Rpc.Oidc;

internal sealed class OidcHttpClientFactory : IOidcHttpClientFactory, IContainerInstance
{
    public required Lazy<IHttpClientBuilder> HttpClientBuilder { get; init; }

    public required IReadDeveloperOptions ReadDeveloperOptions { get; init; }

    public required IServerInformation ServerInformation { get; init; }


    /// <summary>
    /// Stays null until the delegate first runs. The OidcClientOptions argument is ignored, so
    /// every options object gets this same build.
    /// </summary>
    private IHttpClientBuild httpClientBuild;

    public Func<OidcClientOptions, HttpClient> GetCreationFunction()
    {
        return _ =>
        {
            if (httpClientBuild == null)
            {
                var result = HttpClientBuilder.Value
                    .WithoutUserChange()
                    .WithoutAccessToken()
                    .WithoutCommonRequestHeader()
                    .WithTimeout(TimeSpan.FromSeconds(10));

                // Decided once, at the first build: changing the server or the developer options
                // later does not change the header.
                if (ServerInformation.Server != RouteServer.Live &&
                    !string.IsNullOrWhiteSpace(ReadDeveloperOptions.XDeepLOptions))
                {
                    result.WithDefaultHeader("X-DeepL-Options", ReadDeveloperOptions.XDeepLOptions);
                }

                httpClientBuild = result.Create();
            }

            // Read on every invocation rather than caching the HttpClient itself, so whatever
            // client the build currently exposes is the one returned.
            return httpClientBuild.CurrentHttpClient;
        };
    }
}
