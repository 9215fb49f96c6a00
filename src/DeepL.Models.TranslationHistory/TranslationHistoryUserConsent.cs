/*
 * Mutable pair of a user ID and consent state, the element type of the consent change stream.
 */
namespace DeepL.Models.TranslationHistory;

public sealed class TranslationHistoryUserConsent
{
    public Guid UserId { get; set; }
    public TranslationHistoryUserConsentState State { get; set; }
}
