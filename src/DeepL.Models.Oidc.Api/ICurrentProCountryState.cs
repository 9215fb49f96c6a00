/*
 * Read side of the pro-country state: current value and change stream.
 */
namespace DeepL.Models.Oidc.Api;

public interface ICurrentProCountryState
{
    ProCountryState ProCountry { get; }
    IObservable<ProCountryState> ObserveProCountryChanges { get; }
}
