/*
 * Read-only row for one feature's usage: name, user, user type, last-used text and count.
 */
namespace DeepL.ViewModels.HiddenMenu.FeatureUsageHistory;

public interface IFeatureUsageHistoryRecordViewModel
{
    string FeatureName { get; }

    string User { get; }

    string UserType { get; }

    string LastUsedOn { get; }

    long UsageCount { get; }
}
