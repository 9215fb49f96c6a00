/*
 * Defines how consent states are stored and read per user ID, cleared or unloaded, and pushed to
 * subscribers as a stream of consent changes; one SetConsent overload takes a flag for whether
 * observers fire.
 */
namespace DeepL.Models.TranslationHistory;

public interface ITranslationHistoryConsent
{
    public IObservable<TranslationHistoryUserConsent> ObserveUserConsentChanges { get; }

    TranslationHistoryUserConsentState GetConsent(Guid userId);

    void UnloadUserConsents();

    TranslationHistoryUserConsentState SetConsent(Guid userId, TranslationHistoryUserConsentState state);

    TranslationHistoryUserConsentState SetConsent(Guid userId, TranslationHistoryUserConsentState state, bool triggerObservers);

    void DeleteAllConsent();
}
