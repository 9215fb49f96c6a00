namespace DeepL.Models.Oidc.Api;

public enum InactiveSubscriptionCheckResult
{
    Continue,
    Cancel,
    /// <summary>
    /// Ok and IsActive both equal Continue; only Cancel differs.
    /// </summary>
    Ok = Continue, // revision skew: InteractiveTextClient
    IsActive = Continue // revision skew: WriteBridge
}
