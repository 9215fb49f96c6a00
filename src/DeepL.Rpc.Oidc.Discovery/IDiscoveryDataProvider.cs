namespace DeepL.Rpc.Oidc.Discovery;

/// <summary>
/// Yields raw discovery JSON text, which ParseFromJson can turn into typed endpoints.
/// </summary>
internal interface IDiscoveryDataProvider
{
    /// <summary>
    ///     Gets the discovery data as Json string.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Discovery Json data</returns>
    Task<string> GetDiscoveryDataAsJsonAsync(CancellationToken cancellationToken = default);
}
