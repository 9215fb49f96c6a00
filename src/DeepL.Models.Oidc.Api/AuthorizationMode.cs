/*
 * Two authorization modes, Login (0, the default) and SignUp (1).
 */
namespace DeepL.Models.Oidc.Api;

public enum AuthorizationMode
{
    Login,
    SignUp
}
