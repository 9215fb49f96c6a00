/*
 * Picks the login strategy for a given OIDC client. It returns the internal strategy unless an
 * external browser is requested, building either through container-supplied delegates that receive
 * the client.
 */
namespace DeepL.Rpc.Oidc.Browser;

using DeepL.Utilities.DI;

internal sealed class OidcBrowserStrategyFactory : IOidcBrowserStrategyFactory, IContainerInstance
{
    /// <summary>
    /// The delegates take the OIDC client, so every strategy Create returns is bound to the client
    /// passed in.
    /// </summary>
    private readonly Func<IdentityModel.OidcClient.OidcClient, ExternalBrowserStrategy> externalBrowserStrategyFactory;
    private readonly Func<IdentityModel.OidcClient.OidcClient, InternalBrowserStrategy> internalBrowserStrategyFactory;

    public OidcBrowserStrategyFactory(Func<IdentityModel.OidcClient.OidcClient, ExternalBrowserStrategy> externalBrowserStrategyFactory, Func<IdentityModel.OidcClient.OidcClient, InternalBrowserStrategy> internalBrowserStrategyFactory)
    {
        this.externalBrowserStrategyFactory = externalBrowserStrategyFactory;
        this.internalBrowserStrategyFactory = internalBrowserStrategyFactory;
    }

    public IOidcBrowserStrategy Create(IdentityModel.OidcClient.OidcClient oidcClient, bool useExternalBrowser)
    {
        if (!useExternalBrowser)
        {
            return internalBrowserStrategyFactory(oidcClient);
        }

        return externalBrowserStrategyFactory(oidcClient);
    }
}
