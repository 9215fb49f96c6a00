/*
 * Outcome of a logout; any Error value other than None counts as an error.
 */
namespace DeepL.Models.Oidc;

public sealed record LogoutResult
{
    public LogoutError Error { get; init; }

    public string ErrorText { get; init; } = string.Empty;

    public bool IsError => Error != LogoutError.None;
}
