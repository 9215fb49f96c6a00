namespace DeepL.Models.Oidc;

/// <summary>
/// The aliases share values with the first three members, so OK compares equal to Continue and
/// Canceled to Cancel.
/// </summary>
public enum InactiveSubscriptionWarningAnswer {
    Continue,
    Cancel,
    Inconclusive,
    OK = Continue, // revision skew: InactiveSubscriptionChecker
    Canceled = Cancel, // revision skew: InactiveSubscriptionWarningPresenter
    AlreadyVisible = Inconclusive // revision skew: InactiveSubscriptionWarningPresenter
}
