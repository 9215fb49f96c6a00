/*
 * Contract for turning a base authorization URL into the final login URL string.
 */
namespace DeepL.Rpc.Oidc.Browser;

using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Url;

public interface IAuthorizationUrlBuilder
{
    string Build(IUrl baseUrl, AuthorizationInfo authorizationInfo);
}
