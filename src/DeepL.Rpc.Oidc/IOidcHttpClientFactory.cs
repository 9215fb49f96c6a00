/*
 * Supplies a function that creates an HttpClient from OIDC client options.
 */
namespace DeepL.Rpc.Oidc;

using System.Net.Http;
using IdentityModel.OidcClient;

internal interface IOidcHttpClientFactory
{
    Func<OidcClientOptions, HttpClient> GetCreationFunction();
}
