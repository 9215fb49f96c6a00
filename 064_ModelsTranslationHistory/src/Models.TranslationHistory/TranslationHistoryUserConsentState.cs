namespace DeepL.Models.TranslationHistory;

public enum TranslationHistoryUserConsentState
{
    Unspecified,
    ConsentGiven,
    ConsentDeclined
}
