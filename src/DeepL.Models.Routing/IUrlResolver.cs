/*
 * Resolves a regionalized service to a URL by pro level; a factory creates resolvers.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public interface IUrlResolver
{
    IUrl Resolve(RegionalizedService service, bool hasProServiceLevel);
}

public interface IUrlResolverFactory
{
    IUrlResolver Create();
}
