namespace DeepL.Rpc.Oidc;

using IdentityModel.OidcClient;

internal interface IOidcHttpClientFactory
{
    Func<OidcClientOptions, HttpClient> GetCreationFunction();
}
