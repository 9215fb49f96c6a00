/*
 * Carries the outcome of a token renewal. Its defaults describe an empty, error-free result with
 * the minimum expiry.
 */
namespace DeepL.Models.Oidc;

#nullable enable

public sealed record RenewResult {
    public string AccessToken { get; init; } = string.Empty;
    public string? NewRefreshToken { get; init; }
    public string? NewIdentityToken { get; init; }
    /// <summary>
    /// A token that is only whitespace counts as no new token.
    /// </summary>
    public bool IsNewRefreshToken => !string.IsNullOrWhiteSpace(NewRefreshToken);
    public bool IsNewIdentityToken => !string.IsNullOrWhiteSpace(NewIdentityToken);
    public DateTimeOffset AccessTokenExpiration { get; init; } = DateTimeOffset.MinValue;
    public RenewError Error { get; init; } = RenewError.None;
    public string ErrorText { get; init; } = string.Empty;
    /// <summary>
    /// TransientError is not counted here, so a transient failure does not read as an error.
    /// </summary>
    public bool IsError => Error is RenewError.NoAccess or RenewError.UserCancelled or RenewError.Other;
}
