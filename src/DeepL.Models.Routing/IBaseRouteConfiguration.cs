/*
 * Exposes the base URL for routes, plus inherited URL error reporting.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public interface IBaseRouteConfiguration : IUrlConfiguration
{
    IUrl BaseUrl { get; }
}
