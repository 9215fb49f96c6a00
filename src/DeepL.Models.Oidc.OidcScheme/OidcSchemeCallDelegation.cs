/*
 * Relays scheme callback data from whoever calls Delegate to each current subscriber of
 * ObserveOidcData through a shared Rx subject; data pushed before a subscription is not replayed
 * to it.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.DI;

namespace DeepL.Models.Oidc.OidcScheme;

#nullable enable

public interface IOidcSchemeCallDelegation {
    IObservable<IOidcSchemeData> ObserveOidcData { get; }
    void Delegate(IOidcSchemeData deepLSchemeUrlBase);
}

internal sealed class OidcSchemeCallDelegation : IOidcSchemeCallDelegation, IContainerInstance {
    private readonly Subject<IOidcSchemeData> observeOidcData = new();
    public IObservable<IOidcSchemeData> ObserveOidcData => observeOidcData.AsObservable();

    public void Delegate(IOidcSchemeData deepLSchemeUrlBase) {
        observeOidcData.OnNext(deepLSchemeUrlBase);
    }
}
