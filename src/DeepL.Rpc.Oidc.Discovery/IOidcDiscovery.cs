namespace DeepL.Rpc.Oidc.Discovery;

/// <summary>
/// Picks among the discovery sources, and the result's Source tells callers which one supplied the
/// endpoints.
/// </summary>
internal interface IOidcDiscovery
{
    /// <summary>
    ///     Requests new discovery data from remote and saves it locally if it was successful.
    /// </summary>
    Task UpdateLocalFromRemoteAsync(CancellationToken token = default);

    /// <summary>
    ///     Gets the discovery data depending on where it should be used from.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>The discovery data used from different sources.</returns>
    Task<OidcDiscoveryResult> DiscoverAsync(CancellationToken cancellationToken = default);
}
