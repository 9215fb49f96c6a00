/*
 * Declares cancellable calls for login, token renewal and logout, plus lookups of single named
 * claim values from tokens. Authorize and logout can optionally use an external browser. The
 * lookups may return null, which callers treat as a missing claim.
 */
using DeepL.Models.Oidc.Api;
using System.Security;

namespace DeepL.Models.Oidc;

#nullable enable

public interface IOidcService {
    Task<AuthorizationResult> AuthorizeAsync(AuthorizationInfo authorizationInfo, bool useExternalBrowser = false, CancellationToken cancellationToken = default);
    Task<AuthorizationResult> LoginAsync(string username, SecureString password, CancellationToken cancellationToken = default);
    Task<RenewResult> RenewAsync(AccessToken currentAccessToken, RefreshToken refreshToken, CancellationToken cancellationToken = default);
    Task<LogoutResult> LogoutAsync(RefreshToken refreshToken, bool useExternalBrowser = false, CancellationToken cancellationToken = default);
    string? GetRefreshTokenData(RefreshToken refreshToken, string type);
    string? GetAccessTokenData(AccessToken accessToken, string type);
}
