/*
 * Maps feature usage items to and from the LiteDB document stored in the app's feature usage
 * history database file, which is passed to the base repository as its path.
 */
using DeepL.Models.App;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Utilities.Extensions;
using LiteDB;

namespace DeepL.Persistence.FeatureUsageHistory;

internal class FeatureUsageHistoryDatabaseRepository(IAppSpecificPaths appSpecificPaths)
    : DatabaseRepository<FeatureUsageHistoryItemDto, FeatureUsageHistoryItem>(appSpecificPaths.FeatureUsageHistoryDatabaseFile)
{
    protected override FeatureUsageHistoryItemDto ToDto(FeatureUsageHistoryItem model)
    {
        // The user type enum is stored as its name string rather than as a number.
        return new FeatureUsageHistoryItemDto
        {
            Id = model.Id,
            FeatureId = model.FeatureId,
            UserId = model.UserId,
            UserType = model.UserType.ToString(),
            LastUsedTimestamp = model.LastUsed,
            UsageCount = model.UsageCount,
        };
    }

    protected override FeatureUsageHistoryItem ToModel(FeatureUsageHistoryItemDto dto)
    {
        // Parses the stored name back into the enum and passes Anonymous as the fallback value.
        return new FeatureUsageHistoryItem(
            dto.Id,
            dto.FeatureId,
            dto.UserId,
            dto.UserType.ToEnum<FeatureUsageUserType>(FeatureUsageUserType.Anonymous),
            dto.LastUsedTimestamp,
            dto.UsageCount);
    }

    protected override BsonValue GetId(FeatureUsageHistoryItemDto dto)
    {
        // The item's Guid becomes the LiteDB document key.
        return new BsonValue(dto.Id);
    }
}
