namespace DeepL.Rpc.Oidc.Browser;

/// <summary>
///     Creates strategies of <see cref="IOidcBrowserStrategy" />.
/// </summary>
internal interface IOidcBrowserStrategyFactory
{
    /// <summary>
    ///     Create a (existing) strategy instance to use.
    /// </summary>
    IOidcBrowserStrategy Create(IdentityModel.OidcClient.OidcClient oidcClient, bool useExternalBrowser);
}
