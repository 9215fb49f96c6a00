/*
 * Write-only counterpart that sets the current pro-country state.
 */
namespace DeepL.Models.Oidc.Api;

public interface ISetCurrentProCountryState
{
    ProCountryState ProCountry { set; }
}
