namespace DeepL.Rpc.Oidc.Browser;

using DeepL.Models.Oidc.Api;
using IdentityModel.OidcClient;

/// <summary>
///     Defines a common interface to request an authorization code with different browsers.
/// </summary>
internal interface IOidcBrowserStrategy
{
    /// <summary>
    ///     Opens the browser and sends the user to login endpoint.
    /// </summary>
    /// <param name="authorizationInfo">Provides info about specific authorization demands</param>
    /// <param name="cancellationToken">Optional cancellation token</param>
    /// <returns>Login result</returns>
    Task<LoginResult> AuthorizeAsync(AuthorizationInfo authorizationInfo, CancellationToken cancellationToken);

    /// <summary>
    /// Ends the session tied to this refresh token at the endpoint passed by the caller, rather
    /// than one the strategy stores itself.
    /// </summary>
    Task<LogoutResult> LogoutAsync(RefreshToken refreshToken, string logoutEndpoint, CancellationToken cancellationToken);
}
