namespace DeepL.Rpc.Oidc.Discovery;

/// <summary>
/// Adds writing, so this store can be refreshed with data fetched from remote.
/// </summary>
internal interface ILocalDiscoveryDataProvider : IDiscoveryDataProvider
{
    /// <summary>
    ///     Saves the discovery Json data to the local disk.
    /// </summary>
    /// <param name="text">The text to save</param>
    /// <param name="cancellationToken">Cancellation token</param>
    Task SaveDiscoveryDataAsJsonAsync(string text, CancellationToken cancellationToken = default);
}
