/*
 * Lists the reasons a logout can fail, with None meaning no error.
 */
namespace DeepL.Models.Oidc;

public enum LogoutError {
    None,
    UserCancelled,
    Other
}
