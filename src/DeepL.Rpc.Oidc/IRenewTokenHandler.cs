namespace DeepL.Rpc.Oidc;

using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using IdentityModel.OidcClient.Results;

/// <summary>
/// The refresh action is a delegate so it can be skipped entirely while the current token is still
/// valid.
/// </summary>
internal interface IRenewTokenHandler
{
    /// <summary>
    ///     Requests a new <see cref="AccessToken" /> using the refresh token and updates the cache entry with the new
    ///     infos. If the access token is still valid, the same instance is returned.
    /// </summary>
    /// <returns>The new or the current access token, depending on its expiration time</returns>
    Task<RenewResult> RenewAsync(AccessToken currentAccessToken, Func<Task<RefreshTokenResult>> refreshTokenAction);
}
