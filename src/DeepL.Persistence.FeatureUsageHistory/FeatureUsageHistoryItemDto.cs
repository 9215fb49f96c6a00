/*
 * Stored shape of one usage record in LiteDB, with the user type kept as a string.
 */
using LiteDB;

namespace DeepL.Persistence.FeatureUsageHistory;

internal sealed class FeatureUsageHistoryItemDto
{
    /// <summary>
    /// BsonId makes Id the document key, matching the repository's GetId.
    /// </summary>
    [BsonId]
    public Guid Id { get; init; } = Guid.Empty;

    public string UserId { get; init; } = string.Empty;
    
    public string UserType { get; init; } = string.Empty;

    public string FeatureId { get; init; } = string.Empty;

    public DateTimeOffset LastUsedTimestamp { get; init; } = DateTimeOffset.MinValue;
    
    public long UsageCount { get; init; }

}
