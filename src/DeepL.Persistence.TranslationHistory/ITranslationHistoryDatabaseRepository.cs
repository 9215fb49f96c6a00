using DeepL.Models.TranslationHistory;

namespace DeepL.Persistence.TranslationHistory;

// The translation history of one user (see TranslationHistoryDatabaseRepository).
internal interface ITranslationHistoryDatabaseRepository : IDatabaseRepository<TranslationHistoryItem>;
