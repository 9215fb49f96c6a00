namespace DeepL.Rpc.Oidc.Legacy;

using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;

/// <summary>
/// Same contract as IRenewTokenHandler, except the refresh action returns RenewResult directly
/// instead of RefreshTokenResult.
/// </summary>
internal interface IRenewLegacyTokenHandler
{
    /// <summary>
    ///     Requests a new <see cref="AccessToken" /> using the refresh token and updates the cache entry with the new
    ///     infos. If the access token is still valid, the same instance is returned.
    /// </summary>
    /// <returns>The new or the current access token, depending on its expiration time</returns>
    Task<RenewResult> RenewAsync(AccessToken currentAccessToken, Func<Task<RenewResult>> refreshTokenAction);
}
