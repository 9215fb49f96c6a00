/*
 * Allows the assistant only when the current user's features give access to Translate or Write and
 * the B2B app usage specification also allows it. Because of short-circuiting, the B2B check runs
 * only when the product check has already passed.
 */
using DeepL.Models.Oidc.Api;
using DeepL.ViewModels.B2B.BlockUsage;

namespace DeepL.ViewModels.Assistant;

internal class AssistantUsageSpecification : IAssistantUsageSpecification
{
    private readonly IB2BAppUsageSpecification b2BFreeUsageAllowedSpecification;
    private readonly ICurrentUserFeatures currentUserFeatures;

    public AssistantUsageSpecification(IB2BAppUsageSpecification b2BFreeUsageAllowedSpecification, ICurrentUserFeatures currentUserFeatures)
    {
        this.b2BFreeUsageAllowedSpecification = b2BFreeUsageAllowedSpecification;
        this.currentUserFeatures = currentUserFeatures;
    }

    public bool IsAllowed()
    {
        return CheckAllowedForTranslateAndWrite() && b2BFreeUsageAllowedSpecification.IsAllowed();
    }

    private bool CheckAllowedForTranslateAndWrite()
    {
        return currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Translate)
               || currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Write);
    }

}
