/*
 * Runs login through the OIDC client's own LoginAsync, after replacing the client's authorize
 * endpoint with the URL from the builder.
 */
namespace DeepL.Rpc.Oidc.Browser;

using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Url;
using IdentityModel.OidcClient;

/// <summary>
///     Uses the internal WebView2 for the authorization process.
///     The response is sent via the hidden Web Message bridge.
/// </summary>
internal sealed class InternalBrowserStrategy : AbstractBrowserStrategy, IContainerInstance
{
    private readonly IdentityModel.OidcClient.OidcClient oidcClient;
    private readonly IUrl authorizationEndpointBase;

    public InternalBrowserStrategy(IdentityModel.OidcClient.OidcClient oidcClient)
    {
        this.oidcClient = oidcClient;
        // The endpoint is captured once at construction. Each AuthorizeAsync therefore builds from
        // this original endpoint, not from the one rewritten by the previous call.
        this.authorizationEndpointBase = new Url(this.oidcClient.Options.ProviderInformation.AuthorizeEndpoint!);
    }

    public override Task<LoginResult> AuthorizeAsync(AuthorizationInfo authorizationInfo, CancellationToken cancellationToken)
    {
        var authorizeUrlString = AuthorizationUrlBuilder.Build(authorizationEndpointBase, authorizationInfo);

        oidcClient.Options.ProviderInformation.AuthorizeEndpoint = authorizeUrlString;
        return oidcClient.LoginAsync(cancellationToken: cancellationToken);
    }
}
