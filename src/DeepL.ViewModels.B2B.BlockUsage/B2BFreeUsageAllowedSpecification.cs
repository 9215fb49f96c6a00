/*
 * Answers whether the app may be used. Usage is allowed when the admin configuration does not
 * block free usage. When it does, usage is allowed only if the current user has at least one Pro
 * product.
 */
using DeepL.Models.B2B;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.B2B.BlockUsage;

public class B2BFreeUsageAllowedSpecification : IB2BAppUsageSpecification, IContainerInstance
{
    private readonly IB2BAdminConfigurationHandling adminConfigurationHandling;
    private readonly ICurrentUserFeatures currentUserFeatures;

    public B2BFreeUsageAllowedSpecification(IB2BAdminConfigurationHandling adminConfigurationHandling, ICurrentUserFeatures currentUserFeatures)
    {
        this.adminConfigurationHandling = adminConfigurationHandling;
        this.currentUserFeatures = currentUserFeatures;
    }

    public bool IsAllowed()
    {
        // Free usage blocked with no Pro product is the only combination that returns false.
        return !adminConfigurationHandling.IsFreeAppUsageBlocked || currentUserFeatures.UserFeatures.UsesAtLeastOneProProduct();
    }
}
