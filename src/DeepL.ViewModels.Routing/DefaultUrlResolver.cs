/*
 * Ignores user and region data and returns the mapper's fallback URL for the requested service and
 * service level. UrlResolverFactory picks this resolver when the NextGenCheckout gate is off.
 */
using DeepL.Models.Routing;
using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Routing;

internal sealed class DefaultUrlResolver : IUrlResolver
{
    private readonly IRegionalizedServiceMapper regionalizedServiceMapper;

    public DefaultUrlResolver(IRegionalizedServiceMapper regionalizedServiceMapper)
    {
        this.regionalizedServiceMapper = regionalizedServiceMapper;
    }

    public IUrl Resolve(RegionalizedService service, bool hasProServiceLevel)
    {
        return regionalizedServiceMapper.GetFallbackUrl(service, hasProServiceLevel);
    }
}
