/*
 * Declares a store of per-feature usage records: record use by enum or tag string, clear all, look
 * up one feature, and watch for changes.
 */
using System;
using System.Collections.Generic;
using System.Reactive;

namespace DeepL.Models.FeatureUsageHistory
{
    public interface IFeatureUsageHistory
    {
        List<FeatureUsageHistoryItem> Records { get; }

        IObservable<Unit> ObserveRecordChanges { get; }

        bool RecordUsage(Features feature);

        bool RecordUsage(string feature);

        bool DeleteAll();

        FeatureUsageHistoryItem GetUsageHistory(string feature);
    }
}
