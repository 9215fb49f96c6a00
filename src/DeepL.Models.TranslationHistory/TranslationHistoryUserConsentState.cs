/*
 * Unspecified is the zero default; OptedIn and Active alias ConsentGiven, and OptedOut aliases
 * ConsentDeclined.
 */
namespace DeepL.Models.TranslationHistory;

public enum TranslationHistoryUserConsentState
{
    Unspecified,
    ConsentGiven,
    ConsentDeclined,
    OptedIn = ConsentGiven,
    OptedOut = ConsentDeclined,
    Active = ConsentGiven
}
