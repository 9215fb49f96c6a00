/*
 * Resolves a regionalized service URL by filling the mapper's route template with a cell and a
 * tier. Both come from the current user and the service level. When there is no template or the
 * user has no assigned cell, it returns the mapper's fallback URL instead.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Routing;

internal sealed class RegionalizedUrlResolver : IUrlResolver
{
    private const string cellPlaceholder = "{cell}";
    private const string tierPlaceholder = "{tier}";
    private const string defaultCell = "kef";

    private readonly IRegionalizedServiceMapper regionalizedServiceMapper;
    private readonly ICurrentUser currentUser;

    public RegionalizedUrlResolver(IRegionalizedServiceMapper regionalizedServiceMapper, ICurrentUser currentUser)
    {
        this.regionalizedServiceMapper = regionalizedServiceMapper;
        this.currentUser = currentUser;
    }

    public IUrl Resolve(RegionalizedService service, bool hasProServiceLevel)
    {
        var routeTemplate = regionalizedServiceMapper.GetRouteTemplate(service);
        if (string.IsNullOrWhiteSpace(currentUser.User.AssignedCell) || string.IsNullOrWhiteSpace(routeTemplate))
        {
            return regionalizedServiceMapper.GetFallbackUrl(service, hasProServiceLevel);
        }

        // Free-level requests use defaultCell rather than the user's cell. For example, template
        // "{cell}/{tier}/api" becomes "kef/free/api" when not pro, and "<assigned cell>/pro/api"
        // when pro.
        var cell = hasProServiceLevel ? currentUser.User.AssignedCell : defaultCell;
        var tier = hasProServiceLevel ? "pro" : "free";

        return new Url(routeTemplate.Replace(cellPlaceholder, cell).Replace(tierPlaceholder, tier));
    }
}
