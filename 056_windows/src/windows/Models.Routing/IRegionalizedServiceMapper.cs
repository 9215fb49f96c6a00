using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public enum RegionalizedService
{
    OneShot,
}

public interface IRegionalizedServiceMapper
{
    string GetRouteTemplate(RegionalizedService service);

    IUrl GetFallbackUrl(RegionalizedService service, bool hasProServiceLevel);
}
