/*
 * Supplies OIDC redirect and discovery URLs; unlike its siblings it has no error list.
 */
using System.Diagnostics.CodeAnalysis;
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public interface IOidcRouteConfiguration
{
    IUrl RedirectUrl { get; }

    IUrl DiscoveryUrl { get; }
}
