/*
 * Subscription status, where zero means Unspecified rather than active.
 */
namespace DeepL.Models.Oidc.Api;

public enum SubscriptionStatus
{
    Unspecified = 0,
    Active = 1,
    Inactive = 2
}
