/*
 * Shared base for browser login strategies. Subclasses supply the authorization step, while logout
 * is common to all of them: it posts the refresh token's identity token as id_token_hint, in a
 * form, to the given end-session endpoint.
 */
namespace DeepL.Rpc.Oidc.Browser;

using System.Net.Http;
using DeepL.Models.Oidc.Api;
using DeepL.Rpc.Http;
using IdentityModel.OidcClient;

internal abstract class AbstractBrowserStrategy : IOidcBrowserStrategy
{
    public required Lazy<IHttpClientBuilder> HttpClientBuilder { get; init; }

    public required IAuthorizationUrlBuilder AuthorizationUrlBuilder { get; init; }

    public abstract Task<LoginResult> AuthorizeAsync(AuthorizationInfo authorizationInfo, CancellationToken cancellationToken);

    public async Task<LogoutResult> LogoutAsync(RefreshToken refreshToken, string logoutEndpoint, CancellationToken cancellationToken)
    {
        var tokenRequest = new Dictionary<string, string?>
        {
            ["id_token_hint"] = refreshToken.IdentityToken,
            ["client_id"] = "YOUR_CLIENT_ID"
        };

        // The logout client is built on the first logout and reused afterwards. It is set up
        // without user change or access token and with a five-second timeout.
        httpClientBuildForLogout ??= HttpClientBuilder.Value.WithoutUserChange().WithoutAccessToken().WithTimeout(TimeSpan.FromSeconds(5)).Create();
        var httpClient = httpClientBuildForLogout.CurrentHttpClient;

        var content = new FormUrlEncodedContent(tokenRequest);
        var httpClientResponse = await httpClient.PostAsync(logoutEndpoint, content, cancellationToken);
        // A non-success status throws here, so callers get an exception instead of a LogoutResult.
        httpClientResponse.EnsureSuccessStatusCode();

        return new LogoutResult();
    }

    private IHttpClientBuild? httpClientBuildForLogout;
}
