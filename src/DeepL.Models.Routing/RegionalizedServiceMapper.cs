/*
 * Maps each regionalized service to its route template and its free and pro fallback URLs, read
 * from the route configuration when the mapper is constructed. Both public lookups go through one
 * dictionary lookup, which throws ArgumentOutOfRangeException for any service without an entry.
 * Only OneShot is registered, and since Ita has the same enum value, Ita reaches that same entry.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

internal sealed class RegionalizedServiceMapper
    : IRegionalizedServiceMapper,
      IContainerInstance
{
    private readonly Dictionary<RegionalizedService, ServiceRouteInfo>
        serviceRoutes;

    public RegionalizedServiceMapper(IRouteConfiguration routeConfiguration)
    {
        // The configuration's properties are read once here; the mapper keeps these references and
        // never queries the configuration again.
        serviceRoutes =
            new()
            {
                [RegionalizedService.OneShot] =
                    new
                    (
                        routeConfiguration
                            .RegionalizedOneShotRouteTemplate,
                        routeConfiguration.ItaOneShotUrl,
                        routeConfiguration.ItaOneShotProUrl
                        ),
            };
    }

    public string GetRouteTemplate(RegionalizedService service)
    {
        return GetServiceRouteInfo(service).RouteTemplate;
    }

    public IUrl GetFallbackUrl(
        RegionalizedService service,
        bool hasProServiceLevel
        )
    {
        ServiceRouteInfo serviceRouteInfo = GetServiceRouteInfo(service);

        // False returns the free URL and true the pro URL, so GetFallbackUrl(OneShot, true) gives
        // ItaOneShotProUrl.
        if (!hasProServiceLevel)
        {
            return serviceRouteInfo.FreeFallbackUrl;
        }

        return serviceRouteInfo.ProFallbackUrl;
    }

    private ServiceRouteInfo GetServiceRouteInfo(RegionalizedService service)
    {
        // An enum value cast from an unregistered integer lands here and throws, with the bad
        // value attached.
        if (!serviceRoutes.TryGetValue(service, out ServiceRouteInfo? value))
        {
            throw new ArgumentOutOfRangeException(
                nameof (service),
                service,
                "Unknown regionalized service"
                );
        }

        return value;
    }

    /// <summary>
    /// Holds one service's route template with its free and pro fallback URLs.
    /// </summary>
    private sealed record ServiceRouteInfo(
        string RouteTemplate,
        IUrl FreeFallbackUrl,
        IUrl ProFallbackUrl
        );
}
