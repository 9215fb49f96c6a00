/*
 * Lists the reasons an authorization attempt can fail, with None meaning no error.
 */
namespace DeepL.Models.Oidc;

public enum AuthorizationError {
    None,
    InvalidCredentials,
    UserCancelled,
    ExternalBrowserError,
    Other
}
