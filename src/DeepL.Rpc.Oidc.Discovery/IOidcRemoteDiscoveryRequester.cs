/*
 * Contract for fetching the raw discovery document text remotely.
 */
namespace DeepL.Rpc.Oidc.Discovery;

internal interface IOidcRemoteDiscoveryRequester
{
    Task<string> GetDiscoveryDataAsync(CancellationToken cancellationToken = default);
}
