/*
 * Supplies the DocTrans page URL in plain and full forms, plus errors.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public interface IDocTransRouteConfiguration : IUrlConfiguration
{
    IUrl DocTransPageUrl { get; }

    IUrl FullDocTransPageUrl { get; }
}
