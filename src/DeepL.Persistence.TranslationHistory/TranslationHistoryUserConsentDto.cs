/*
 * LiteDB record of one user's consent, keyed by the user-id string.
 */
using LiteDB;

namespace DeepL.Persistence.TranslationHistory
{
    public sealed class TranslationHistoryUserConsentDto
    {
        [BsonId]
        public string UserId { get; init; } = string.Empty;

        public int Consent { get; init; }
    }
}
