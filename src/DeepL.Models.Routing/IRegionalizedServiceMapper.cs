using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public enum RegionalizedService
{
    OneShot,
    Ita = OneShot, // revision skew: InteractiveTextClient resolves the ITA one-shot route by this name
}

public interface IRegionalizedServiceMapper
{
    string GetRouteTemplate(RegionalizedService service);

    /// <summary>
    /// The fallback URL depends on the service and on whether the user has a Pro service level.
    /// </summary>
    IUrl GetFallbackUrl(RegionalizedService service, bool hasProServiceLevel);
}
