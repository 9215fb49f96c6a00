/*
 * Gives access to the current identity's tokens. It offers change streams for access and refresh
 * tokens and the current refresh token. An access token can be read as is, or fetched with an
 * optional forced server renewal, expiration threshold and cancellation.
 */
namespace DeepL.Models.Oidc.Api;

public interface ICurrentIdentity
{
    IObservable<AccessToken> ObserveAccessTokenChanges { get; }
    IObservable<RefreshToken> ObserveRefreshTokenChanges { get; }

    RefreshToken RefreshToken { get; }

    bool HasRefreshToken { get; }

    Task<AccessToken> GetOrRefreshAccessTokenAsync(
        bool forceRenewFromServer = false,
        CancellationToken cancellationToken = default);

    Task<AccessToken> GetOrRefreshAccessTokenAsync(
        TimeSpan expirationThreshold,
        bool forceRenewFromServer = false,
        CancellationToken cancellationToken = default);

    AccessToken GetAccessTokenWithoutRefresh();
    
    void ApproveInvoluntarilyLogoutReason();
}
