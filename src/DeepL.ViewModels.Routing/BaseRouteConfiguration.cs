/*
 * Parses the configured address setting into BaseUrl once, at construction. A parse failure is
 * recorded as an error and the fallback URL is used instead.
 */
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Settings;

namespace DeepL.ViewModels.Routing;

internal class BaseRouteConfiguration : AbstractRouteConfiguration, IBaseRouteConfiguration
{
    public IUrl BaseUrl { get; }

    public BaseRouteConfiguration(ISettings settings)
    {
        BaseUrl = TryCreateUrl(nameof(BaseUrl), () =>
            new Url(settings.Address)
        );
    }
}
