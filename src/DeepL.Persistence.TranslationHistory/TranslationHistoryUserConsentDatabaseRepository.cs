/*
 * Persists translation-history consent through a LiteDB-backed base repository whose file path
 * comes from app-specific paths. It converts consent models to DTOs and back, keyed by user id
 * string.
 */
using DeepL.Models.App;
using DeepL.Models.TranslationHistory;
using LiteDB;



namespace DeepL.Persistence.TranslationHistory
{
    internal class TranslationHistoryUserConsentDatabaseRepository : DatabaseRepository<TranslationHistoryUserConsentDto, TranslationHistoryUserConsent>, ITranslationHistoryUserConsentDatabaseRepository
    {
        public TranslationHistoryUserConsentDatabaseRepository(IAppSpecificPaths appSpecificPaths)
            : base(appSpecificPaths.TranslationHistoryConsentFile)
        {
        }

        #region Mapping

        /// <summary>
        /// Stores the consent state as its underlying integer and the Guid as a string.
        /// </summary>
        protected override TranslationHistoryUserConsentDto ToDto(TranslationHistoryUserConsent model) =>
            new()
            {
                Consent = (int)model.State,
                UserId = model.UserId.ToString()
            };

        /// <summary>
        /// Guid.Parse throws if the stored UserId is not a valid GUID, and the enum cast accepts
        /// any integer unchecked.
        /// </summary>
        protected override TranslationHistoryUserConsent ToModel(TranslationHistoryUserConsentDto dto) =>
            new()
            {
                State = (TranslationHistoryUserConsentState)dto.Consent,
                UserId = Guid.Parse(dto.UserId)
            };

        /// <summary>
        /// Returns the same user id string that the DTO marks as its BsonId.
        /// </summary>
        protected override BsonValue GetId(TranslationHistoryUserConsentDto dto) => dto.UserId;

        #endregion
    }
}
