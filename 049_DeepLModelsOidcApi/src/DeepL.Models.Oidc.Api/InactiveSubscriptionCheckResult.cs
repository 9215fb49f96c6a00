namespace DeepL.Models.Oidc.Api;

public enum InactiveSubscriptionCheckResult
{
    Continue,
    Cancel
}
