/*
 * Immutable record carrying one authorization outcome: the token set, an error code with its text,
 * and the signed-in user's identity fields.
 */
using System;

namespace DeepL.Models.Oidc;

public sealed record AuthorizationResult
{
    public string AccessToken { get; init; } = string.Empty;
    public DateTimeOffset AccessTokenExpiration { get; init; } = DateTimeOffset.MinValue;
    public string RefreshToken { get; init; } = string.Empty;
    public string IdentityToken { get; init; } = string.Empty;

    public AuthorizationError Error { get; init; } = AuthorizationError.None;
    public string ErrorText { get; init; } = string.Empty;
    /// <summary>
    /// Derived from Error alone, so an ErrorText set while Error stays None still reads as success.
    /// </summary>
    public bool IsError => Error != AuthorizationError.None;

    public string UserName { get; init; } = string.Empty;
    public string UserEmail { get; init; } = string.Empty;
    public Guid AccountId { get; init; } = Guid.Empty;
    public string OrganisationId { get; init; } = string.Empty;
    public string AssignedCell { get; init; } = string.Empty;
}
