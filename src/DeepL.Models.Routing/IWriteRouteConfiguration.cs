/*
 * Supplies the Write page URL in plain and full forms, plus errors.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public interface IWriteRouteConfiguration : IUrlConfiguration
{
    IUrl WritePageUrl { get; }

    IUrl FullWritePageUrl { get; }
}
