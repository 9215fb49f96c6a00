/*
 * Builds the JSON payload that reports an AccessToken change: the token text, a camel-case reason
 * string and the expiry time.
 */
using DeepL.Models.Browser;
using DeepL.Models.Oidc.Api;
using Newtonsoft.Json;

namespace DeepL.ViewModels.Browser.Dto;

internal sealed class OnAccessTokenChangedDto
{
    public OnAccessTokenChangedDto(AccessToken accessToken)
    {
        // An empty token is sent as null rather than as its stored Token value.
        Token = accessToken.IsEmpty() ? null : accessToken.Token;
        // Any reason not listed below falls back to "refreshed".
        Reason = accessToken.Reason switch
        {
            AccessTokenReason.ExpiredRefreshToken => "expiredRefreshToken",
            AccessTokenReason.Refreshed => "refreshed",
            AccessTokenReason.LoggedIn => "loggedIn",
            AccessTokenReason.LoggedOut => "loggedOut",
            AccessTokenReason.TemporaryFailure => "temporaryFailure",
            AccessTokenReason.UnknownError => "unknownError",
            _ => "refreshed",
        };
        // Converted to Unix milliseconds whether or not the token is empty.
        ExpiresAt = accessToken.ExpiresAt.ToUnixTimeMilliseconds();
    }

    [JsonProperty("accessToken")]
    public string Token { get; init; }

    [JsonProperty("reason")]
    public string Reason { get; init; }

    [JsonProperty("expiresAt")]
    public long ExpiresAt { get; init; }
}
