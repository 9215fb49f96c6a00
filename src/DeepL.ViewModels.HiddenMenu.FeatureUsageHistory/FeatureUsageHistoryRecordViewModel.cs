/*
 * Formats one feature usage history item for display. Every value is computed once in the
 * constructor, so the elapsed-time text reflects the moment of construction and does not advance.
 */
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Localization;
using DeepL.Utilities;
using DeepL.Utilities.Extensions;

namespace DeepL.ViewModels.HiddenMenu.FeatureUsageHistory;

internal class FeatureUsageHistoryRecordViewModel : IFeatureUsageHistoryRecordViewModel
{
    public string FeatureName { get; }
    public string UserType { get; }
    public string LastUsedOn { get; }
    public long UsageCount { get; }
    public string User { get; }

    public FeatureUsageHistoryRecordViewModel(FeatureUsageHistoryItem featureUsageHistoryItem, ICultures cultures, IDateTimeOffsetSource dateTimeOffsetSource)
    {
        // The user id is shortened with LimitLength(10) before display.
        User = featureUsageHistoryItem.UserId.LimitLength(10);
        FeatureName = featureUsageHistoryItem.FeatureId;
        UserType = featureUsageHistoryItem.UserType.ToString();
        // Both the elapsed span since the last use and the timestamp itself are passed in, so the
        // culture helper can pick its wording.
        LastUsedOn = cultures.GetHumanReadableElapsedTimeText(dateTimeOffsetSource.Now - featureUsageHistoryItem.LastUsed, featureUsageHistoryItem.LastUsed);
        UsageCount = featureUsageHistoryItem.UsageCount;
    }
}
