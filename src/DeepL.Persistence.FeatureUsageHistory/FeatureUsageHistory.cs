/*
 * Keeps a per-user record of which app features have been used, how often and when last, backed by
 * a database repository and mirrored in an in-memory list. The list is filled lazily by Load on
 * first access through Records, RecordUsage or DeleteAll, and each access retries the load until
 * one succeeds. RecordUsage and DeleteAll write to the database first and push a change
 * notification only when that write succeeds, so subscribers of ObserveRecordChanges hear only
 * about persisted changes.
 */
using DeepL.Models.App;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Models.Oidc.Api;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.Persistence.FeatureUsageHistory;

internal sealed class FeatureUsageHistory(
    IDatabaseRepository<FeatureUsageHistoryItem> featureUsageHistoryDatabase,
    ILogger logger,
    IDateTimeOffsetSource dateTimeOffsetSource,
    ICurrentUser currentUser) : IFeatureUsageHistory, IContainerInstance
{
    /// <summary>
    /// Emits after each successful record or delete-all and carries no payload, so the changed data
    /// has to be read from Records.
    /// </summary>
    Subject<Unit> recordsChangedSubject = new();
    /// <summary>
    /// Set only after a successful open and read, so a failed load leaves it false and the next
    /// access tries again.
    /// </summary>
    bool isLoaded;

    public IObservable<Unit> ObserveRecordChanges => recordsChangedSubject.AsObservable();

    List<FeatureUsageHistoryItem> featureUsageHistoryItems = [];

    public List<FeatureUsageHistoryItem> Records
    {
        get
        {
            Load();
            return featureUsageHistoryItems;
        }
    }

    public bool RecordUsage(Features feature)
    {
        return RecordUsage(feature.ToValue());
    }

    public bool RecordUsage(string feature)
    {
        Load();

        var user = currentUser.User;
        var usageHistory = GetUsageHistory(feature, user);

        // Records are matched by feature id and hashed user id, so each user has a separate record
        // per feature. The first use inserts a record with count 1. A second use finds it, sets
        // LastUsed to now and raises UsageCount to 2.
        var success = usageHistory is null
            ? AddNewFeatureForUser(feature, user)
            : UpdateLastUsedForFeature(usageHistory);

        if (success)
        {
            recordsChangedSubject.OnNext(Unit.Default);
        }

        return success;
    }

    bool UpdateLastUsedForFeature(FeatureUsageHistoryItem featureUsageRecordForUser)
    {
        featureUsageRecordForUser.LastUsed = dateTimeOffsetSource.UtcNow;
        featureUsageRecordForUser.UsageCount++;
        return UpdateInDatabase(featureUsageRecordForUser);
    }

    bool AddNewFeatureForUser(string feature, IUser user)
    {
        var hashedUserId = user.UserId.GetHashedUserId();
        // Anonymous is checked before the plan. A signed-in user counts as Free only when they use
        // nothing but free products; otherwise they count as Pro.
        var featureType =
            user.IsAnonymous ? FeatureUsageUserType.Anonymous :
            user.UserFeatures.UsesOnlyFreeProducts() ? FeatureUsageUserType.Free :
            FeatureUsageUserType.Pro;
        var newFeature = new FeatureUsageHistoryItem(Guid.NewGuid(), feature, hashedUserId, featureType, dateTimeOffsetSource.UtcNow, 1);
        var success = SaveInDatabase(newFeature);
        if (success)
        {
            // Added only after the insert succeeds, so the list never gains an item that the
            // database refused.
            Records.Add(newFeature);
        }

        return success;
    }

    bool SaveInDatabase(FeatureUsageHistoryItem item)
    {
        try
        {
            featureUsageHistoryDatabase.Insert(item);
            return true;
        }
        catch (Exception e)
        {
            // Errors are logged and turned into false rather than thrown; callers act on the
            // return value.
            logger.Warning("Could not add feature usage history item: {Exception}", e);
            return false;
        }
    }

    bool UpdateInDatabase(FeatureUsageHistoryItem item)
    {
        try
        {
            featureUsageHistoryDatabase.Update(item);
            return true;
        }
        catch (Exception e)
        {
            logger.Warning("Could not update feature usage history item: {Exception}", e);
            return false;
        }
    }

    readonly object ioLock = new();

    void Load()
    {
        // The lock makes concurrent first accesses open and read the database only once.
        lock (ioLock)
        {
            if (isLoaded)
            {
                return;
            }

            try
            {
                featureUsageHistoryDatabase.Open();
                featureUsageHistoryItems = featureUsageHistoryDatabase.SelectAll().ToList();
                isLoaded = true;
            }
            catch (Exception e)
            {
                logger.Warning("Could not load feature usage history: {Exception}", e);
            }
        }
    }

    public bool DeleteAll()
    {
        var success = false;
        lock (ioLock)
        {
            success = DeleteAllInDatabase();
            if (success)
            {
                // Records calls Load, which takes ioLock again; this works because a C# lock can
                // be re-entered on the same thread.
                Records.Clear();
            }
        }

        // Raised after leaving the lock, so subscribers do not run while ioLock is held.
        if (success)
        {
            recordsChangedSubject.OnNext(Unit.Default);
        }

        return success;
    }

    bool DeleteAllInDatabase()
    {
        try
        {
            featureUsageHistoryDatabase.DeleteAll(isJournalMode: true);
            return true;
        }
        catch (Exception e)
        {
            logger.Warning("Could not delete all feature usage history items: {Exception}", e);
            return false;
        }
    }

    public FeatureUsageHistoryItem? GetUsageHistory(string feature)
    {
        var user = currentUser.User;
        return GetUsageHistory(feature, user);
    }

    FeatureUsageHistoryItem? GetUsageHistory(string feature, IUser user)
    {
        var hashedUserId = user.UserId.GetHashedUserId();
        // Returns null when there is no match, which sends RecordUsage down the insert path.
        return Records.FirstOrDefault(r => r.FeatureId == feature && r.UserId == hashedUserId);
    }
}
