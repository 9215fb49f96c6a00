/*
 * Stores or clears identity tokens, either both together or one at a time. Clearing requires a
 * reason.
 */
using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Oidc;

#nullable enable

public interface IIdentityTokenSetter {
    void SetTokens(RefreshToken refreshToken, AccessToken accessToken);
    void SetRefreshToken(RefreshToken refreshToken);
    void SetAccessToken(AccessToken accessToken);
    void ClearTokens(AccessTokenReason reason);
}
