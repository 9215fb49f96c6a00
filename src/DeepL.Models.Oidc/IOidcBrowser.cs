namespace DeepL.Models.Oidc;

// The browser the OIDC client opens for an interactive sign-in (the internal browser window).
internal interface IOidcBrowser : IdentityModel.OidcClient.Browser.IBrowser
{
}
