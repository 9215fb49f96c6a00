namespace DeepL.Models.Oidc;

public enum InactiveSubscriptionWarningAnswer {
    Continue,
    Cancel,
    Inconclusive
}
