/*
 * Lists the reasons a token renewal can fail, with None meaning no error.
 */
namespace DeepL.Models.Oidc;

public enum RenewError {
    None,
    NoAccess,
    UserCancelled,
    Other,
    TransientError
}
