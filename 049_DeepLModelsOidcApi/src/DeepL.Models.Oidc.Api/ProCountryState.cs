namespace DeepL.Models.Oidc.Api;

public enum ProCountryState
{
    Unknown,
    ProCountry,
    NonProCountry
}
