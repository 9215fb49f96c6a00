namespace DeepL.Models.Oidc.Api;

public enum AuthorizationMode
{
    Login,
    SignUp,
    /// <summary>
    /// Aliases only: LoginOnly is Login and Signup is SignUp.
    /// </summary>
    LoginOnly = Login, // revision skew: OidcViewModelStatisticSender
    Signup = SignUp // revision skew: OidcViewModelStatisticSender
}
