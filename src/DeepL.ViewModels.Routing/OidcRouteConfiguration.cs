/*
 * Builds the OIDC redirect and discovery URLs once, at construction. RedirectUrl uses the
 * OidcRedirectRoute setting when it is non-blank, and otherwise the base URL plus /redirect.
 * DiscoveryUrl parses OidcDiscoveryRoute directly. Either failure records an error and yields the
 * fallback URL.
 */
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Settings;

namespace DeepL.ViewModels.Routing;

internal sealed class OidcRouteConfiguration : AbstractRouteConfiguration, IOidcRouteConfiguration
{
    public IUrl RedirectUrl { get; }
    public IUrl DiscoveryUrl { get; }

    public OidcRouteConfiguration(ISettings settings, IBaseRouteConfiguration baseRouteConfiguration)
    {
        RedirectUrl = TryCreateUrl(nameof(RedirectUrl), () =>
            string.IsNullOrWhiteSpace(settings.OidcRedirectRoute)
                ? baseRouteConfiguration.BaseUrl.AppendSubPath("/redirect")
                : new Url(settings.OidcRedirectRoute)
        );
        DiscoveryUrl = TryCreateUrl(nameof(DiscoveryUrl), () => new Url(settings.OidcDiscoveryRoute));
    }
}
