namespace DeepL.Models.Oidc.Api;

public enum ProCountryState
{
    /// <summary>
    /// Unknown is zero, the value of an unset field.
    /// </summary>
    Unknown,
    ProCountry,
    NonProCountry,
    // revision skew: AccountBarViewModel's names
    Pro = ProCountry,
    NotPro = NonProCountry
}
