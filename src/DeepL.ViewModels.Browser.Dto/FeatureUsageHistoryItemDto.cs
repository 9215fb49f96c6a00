/*
 * Converts feature-usage records to and from dynamic objects. OfDynamic reads only the "feature"
 * property (null when absent), so Timestamp keeps its default of the current UTC time and
 * UsageCount stays zero. ToDynamic writes all three values back under lowercase names.
 */
using System;
using System.Dynamic;
using DeepL.Utilities;

namespace DeepL.ViewModels.Browser.Dto
{
    internal sealed class FeatureUsageHistoryItemDto
    {
        public string Feature { get; set; }
        public DateTimeOffset Timestamp { get; set; } = DateTimeOffset.UtcNow;
        public long UsageCount { get; set; } = 0;

        public static FeatureUsageHistoryItemDto OfDynamic(dynamic request)
        {
            return new FeatureUsageHistoryItemDto
            {
                Feature = Dynamics.IsPropertyExist(request, "feature")
                    ? request.feature
                    : null
            };
        }
        
        public ExpandoObject ToDynamic()
        {
            dynamic dyn = new ExpandoObject();
            dyn.feature = Feature;
            // Unix seconds, unlike the millisecond expiry in OnAccessTokenChangedDto.
            dyn.timestamp = Timestamp.ToUnixTimeSeconds();
            dyn.usageCount = UsageCount;
            return dyn;
        }
    }
}
