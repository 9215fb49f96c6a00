namespace DeepL.Rpc.Oidc.Discovery;

// The discovery data requested from the discovery endpoint (OidcRemoteDiscoveryRequester).
internal interface IRemoteDiscoveryDataProvider : IDiscoveryDataProvider
{
}
