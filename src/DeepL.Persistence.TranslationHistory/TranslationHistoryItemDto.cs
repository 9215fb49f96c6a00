/*
 * Shape of a translation history document in LiteDB: Id is the document key, and the string
 * properties start empty so a document lacking one is not read as null.
 */
using LiteDB;

namespace DeepL.Persistence.TranslationHistory;

internal sealed class TranslationHistoryItemDto
{
    [BsonId]
    public Guid Id { get; init; }

    public Guid UserId { get; init; }
    public DateTimeOffset Timestamp { get; init; }
    public string SourceLanguage { get; init; } = string.Empty;
    public string SourceText { get; init; } = string.Empty;
    public int SourceTextLength { get; init; }
    public string TargetLanguage { get; init; } = string.Empty;
    public string TargetText { get; init; } = string.Empty;
    public int TargetTextLength { get; init; }
    public string Payload { get; init; } = string.Empty;
}
