namespace DeepL.Rpc.Oidc.Discovery;

// The discovery data embedded into the assembly (discovery-live.json / discovery-test.json).
internal interface IResourceDiscoveryDataProvider : IDiscoveryDataProvider
{
}
