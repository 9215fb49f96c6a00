/*
 * Reasons checkout is forbidden, where zero means Unspecified.
 */
namespace DeepL.Models.Oidc.Api;

public enum UserFeaturesSubscriptionCheckoutForbiddenReason
{
    Unspecified = 0,
    TechnicalPermanent = 1,
    SubscriptionOwner = 2,
    SubscriptionUser = 3,
    SubscriptionGroupMember = 4
}
