namespace DeepL.Models.Oidc.Api;

/// <summary>
/// Authorization with the OIDC server (cp-signup-api)
/// </summary>
public interface IIdentityManager
{
    /// <summary>
    /// Takes no cancellation token, unlike the other asynchronous members here.
    /// </summary>
    Task InitializeAsync(RefreshToken refreshToken);

    /// <summary>
    /// Triggers the exchange of an authorization code
    /// </summary>
    /// <param name="authorizationInfo">Authorization information</param>
    /// <param name="useExternalBrowser">Open login in external Browser (WebView if false)</param>
    Task AuthorizeAsync(
        AuthorizationInfo authorizationInfo,
        bool useExternalBrowser = false,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Resource Owner Password Credentials Grant
    /// </summary>
    Task LoginAsync(string username, System.Security.SecureString password, CancellationToken cancellationToken = default);

    /// <summary>
    /// Browser choice defaults to false, matching AuthorizeAsync.
    /// </summary>
    Task LogoutAsync(bool useExternalBrowser = false, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns void, so callers cannot await completion or see failures here; results arrive
    /// elsewhere.
    /// </summary>
    void TriggerRefreshUserData();
}
