namespace DeepL.Models.Oidc.Api;

public enum AccessTokenReason
{
    Unspecified = 0,
    ExpiredRefreshToken = 1,
    LoggedIn = 2,
    LoggedOut = 3,
    Refreshed = 4,
    UnknownError = 5,
    TransientError = 6
}
