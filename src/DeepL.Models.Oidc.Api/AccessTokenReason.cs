/*
 * Lists why an access token changed or could not be obtained. The trailing aliases reuse the seven
 * base values, so LoginCancelled, LoginFailed and Logout all equal LoggedOut (3).
 */
namespace DeepL.Models.Oidc.Api;

public enum AccessTokenReason
{
    Unspecified = 0,
    ExpiredRefreshToken = 1,
    LoggedIn = 2,
    LoggedOut = 3,
    Refreshed = 4,
    UnknownError = 5,
    TransientError = 6,

    // revision skew: the names callers of other revisions use
    Success = Refreshed, Login = LoggedIn, Logout = LoggedOut, LoginCancelled = LoggedOut, LoginFailed = LoggedOut,
    InvoluntarilyLogout = LoggedOut, NoAccess = ExpiredRefreshToken, Invalidate = ExpiredRefreshToken,
    Unknown = UnknownError, InitialLoadFailed = UnknownError, NetworkError = TransientError, TemporaryFailure = TransientError
}
