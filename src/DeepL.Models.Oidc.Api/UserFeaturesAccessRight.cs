namespace DeepL.Models.Oidc.Api;

public enum UserFeaturesAccessRight
{
    /// <summary>
    /// Unspecified (zero) is different from No: it means no value was set.
    /// </summary>
    Unspecified = 0,

    /// <summary>
    /// Access right is explicitly denied
    /// </summary>
    No = 1,
    
    /// <summary>
    /// Access right is explicitly.
    /// </summary>
    /// <remarks>
    /// There are some cases where the customer has yet to give consent (in the legal
    /// sense) to the actual use of the functionality. Most notably to consent to the
    /// usage of translation history for improvement purpose.
    /// </remarks>
    Yes = 2,
    
    /// <summary>
    /// Privacy consent might be needed
    /// </summary>
    ConsentIfNeeded = 3,

    // revision skew: the preferences and hidden-menu view models
    Granted = Yes,
    /// <summary>
    /// Granted and Allowed both equal Yes, and NotAllowed equals No; they cannot be told apart.
    /// </summary>
    Allowed = Yes,
    NotAllowed = No,
}
