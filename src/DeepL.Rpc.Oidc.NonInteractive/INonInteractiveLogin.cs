namespace DeepL.Rpc.Oidc.NonInteractive;

using System.Security;
using DeepL.Models.Oidc;

/// <summary>
///     Defines the service which provides functionality to login using non-interactive login credentials.
/// </summary>
public interface INonInteractiveLogin
{
    /// <summary>
    ///     Send username and password to the non-interactive login endpoint returning an auth code.
    /// </summary>
    /// <param name="oidcClient">The OIDC client to use</param>
    /// <param name="username">The username of the non-interactive account.</param>
    /// <param name="password">The password of the non-interactive account.</param>
    /// <param name="cancellationToken">Optional cancellation token</param>
    /// <returns>Authorization code</returns>
    Task<AuthorizationResult> LoginAsync(IdentityModel.OidcClient.OidcClient oidcClient, string username, SecureString password, CancellationToken cancellationToken = default);
}
