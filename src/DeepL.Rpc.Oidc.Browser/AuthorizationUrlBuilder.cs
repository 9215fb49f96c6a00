/*
 * Appends query parameters to an authorization URL. Every URL gets the current culture name as il.
 * Sign-up requests first get prompt=create, and any UTM query follows il.
 */
namespace DeepL.Rpc.Oidc.Browser;

using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Culture;
using DeepL.Utilities.Url;

internal sealed class AuthorizationUrlBuilder : IAuthorizationUrlBuilder
{
    private readonly ICurrentCultureInfo currentCultureInfo;

    public AuthorizationUrlBuilder(ICurrentCultureInfo currentCultureInfo)
    {
        this.currentCultureInfo = currentCultureInfo;
    }

    public string Build(IUrl baseUrl, AuthorizationInfo authorizationInfo)
    {
        // Example: a sign-up under culture de-DE appends prompt=create, then il=de-DE, then the
        // UTM query if one is set.
        if (authorizationInfo.AuthorizationMode == AuthorizationMode.SignUp)
        {
            var builder = baseUrl
                .AppendQuery(new SimpleUrlQuery("prompt", "create"))
                .AppendQuery(new SimpleUrlQuery("il", currentCultureInfo.CurrentCulture.Name));

            if (authorizationInfo.UtmQuery is not null)
            {
                builder = builder.AppendQuery(authorizationInfo.UtmQuery);
            }

            return builder.FullPathWithQuery;
        }

        return baseUrl.AppendQuery(new SimpleUrlQuery("il", currentCultureInfo.CurrentCulture.Name)).FullPathWithQuery;
    }
}
