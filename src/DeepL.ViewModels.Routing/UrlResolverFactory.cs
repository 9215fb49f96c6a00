/*
 * Chooses the URL resolver from the NextGenCheckout feature gate: the regionalized resolver when
 * the gate is on, otherwise the default resolver that only returns fallback URLs.
 */
using DeepL.Models.FeatureGates;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.Routing;

internal sealed class UrlResolverFactory : IUrlResolverFactory
{
    private readonly IFeatureGatesManager featureGatesManager;
    private readonly IRegionalizedServiceMapper regionalizedServiceMapper;
    private readonly ICurrentUser currentUser;

    public UrlResolverFactory(IFeatureGatesManager featureGatesManager, IRegionalizedServiceMapper regionalizedServiceMapper, ICurrentUser currentUser)
    {
        this.featureGatesManager = featureGatesManager;
        this.regionalizedServiceMapper = regionalizedServiceMapper;
        this.currentUser = currentUser;
    }

    public IUrlResolver Create()
    {
        // The gate is read on each Create call, so a resolver a caller keeps does not follow later
        // gate changes until Create is called again.
        IUrlResolver resolver = featureGatesManager.IsOn(FeatureGate.NextGenCheckout)
            ? new RegionalizedUrlResolver(regionalizedServiceMapper, currentUser)
            : new DefaultUrlResolver(regionalizedServiceMapper);

        return resolver;
    }
}
