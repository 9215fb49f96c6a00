/*
 * Downloads the discovery document from the configured discovery URL as raw text. On cancellation
 * or any failure it logs a warning and returns an empty string instead of throwing.
 */
namespace DeepL.Rpc.Oidc.Discovery;

using DeepL.Models.Routing;
using DeepL.Rpc.Http;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

internal sealed class OidcRemoteDiscoveryRequester : IOidcRemoteDiscoveryRequester, IContainerInstance
{
    /// <summary>
    /// Three-second limit for each discovery request.
    /// </summary>
    private static readonly TimeSpan timeout = TimeSpan.FromSeconds(3);
    private IHttpClientBuild? httpClientBuild;

    public required ILogger Logger { get; init; }

    public required IOidcRouteConfiguration OidcRouteConfiguration { get; init; }

    public required IHttpClientBuilder HttpClientBuilder { get; init; }

    public async Task<string> GetDiscoveryDataAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var url = OidcRouteConfiguration.DiscoveryUrl.FullPathWithQuery;
            Logger.Info($"Start getting discovery data remotely from {url}");

            // The client is built on the first call and kept for later calls. It is set up without
            // access token, common request headers or user change.
            httpClientBuild ??= HttpClientBuilder
                .WithoutAccessToken()
                .WithoutCommonRequestHeader()
                .WithoutUserChange()
                .WithTimeout(timeout)
                .Create();

            return await httpClientBuild.CurrentHttpClient.GetStringAsync(url, cancellationToken);
        }
        catch (OperationCanceledException ex)
        {
            Logger.Warning("Calling remote discovering endpoint cancelled: {Exception}", ex);
            // Cancellation is swallowed as well, so callers must check their own token to tell it
            // apart from an empty response.
            return string.Empty;
        }
        catch (Exception ex)
        {
            Logger.Warning("Exception while calling remote discovering endpoint: {Exception}", ex);
            return string.Empty;
        }
    }
}
