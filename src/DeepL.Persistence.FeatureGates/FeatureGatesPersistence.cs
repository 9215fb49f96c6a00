/*
 * Keeps an in-memory cache of feature gate items backed by a database repository. Reads go through
 * Load, which opens the database and fills the cache once under a lock. A failed load is logged
 * and leaves the cache unloaded, so later reads retry. Writes go to the database, and each one
 * logs its failure and returns false instead of throwing. The bulk Update clears the cache
 * afterwards so the next read reloads it.
 */
using DeepL.Models;
using DeepL.Models.FeatureGates;
using DeepL.Persistence;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Persistence.FeatureGates;

internal sealed class FeatureGatesPersistence : IFeatureGatesPersistence, IContainerInstance
{
    private List<FeatureGateItem> featureGateItems = [];

    private readonly object ioLock = new();
    private readonly IDatabaseRepository<FeatureGateItem> featureGatesDatabase;
    private readonly ILogger logger;

    private bool isLoaded;

    public FeatureGatesPersistence(IFeatureGatesDatabaseRepository featureGatesDatabase, ILogger logger)
    {
        this.featureGatesDatabase = featureGatesDatabase;
        this.logger = logger;
    }

    private void Load()
    {
        lock (ioLock)
        {
            // Checked inside the lock so that concurrent first reads open and query the database
            // only once.
            if (isLoaded)
            {
                return;
            }

            try
            {
                featureGatesDatabase.Open();
                featureGateItems = featureGatesDatabase.SelectAll().ToList();
                // Set only after both calls succeed, so a failed load is attempted again on the
                // next read.
                isLoaded = true;
            }
            catch (Exception e)
            {
                logger.Warning("Could not load persisted feature gates: {Exception}", e);
            }
        }
    }

    public IList<FeatureGateItem> AllFeatureGateItems
    {
        get
        {
            Load();
            // Returns the cached list itself, not a copy, so a caller holding it sees it emptied
            // by a later bulk Update.
            return featureGateItems;
        }
    }

    public IList<FeatureGateItem> Get(Guid userId)
    {
        Load();
        return featureGateItems
            .Where(i => i.UserId == userId.GetHashedUserId())
            .ToList();
    }

    public bool Update(FeatureGateItem featureGateItem)
    {
        return UpdateInDatabase(featureGateItem);
    }

    /// <summary>
    /// Replaces a user's items by deleting the ones currently held for that user, then inserting
    /// each given item. Inserting stops at the first failed insert, and items inserted before that
    /// failure stay in the database.
    /// </summary>
    public bool Update(Guid userId, IList<FeatureGateItem> itemsToUpdate)
    {
        try
        {
            var existingItems = Get(userId);
            var success = DeleteFromDatabase(existingItems);

            if (success)
                foreach (var item in itemsToUpdate)
                {
                    success = SaveInDatabase(item);
                    if (!success)
                    {
                        break;
                    }
                }

            return success;
        }
        catch (Exception e)
        {
            logger.Warning("Could not update given feature gate items: {Exception}", e);
            return false;
        }
        finally
        {
            // Runs on success, failure and exception alike, so the next read reloads from the
            // database rather than using a stale cache.
            isLoaded = false;
            featureGateItems.Clear();
        }
    }

    private bool DeleteFromDatabase(IList<FeatureGateItem> itemsToDelete)
    {
        try
        {
            featureGatesDatabase.DeleteMany(itemsToDelete);
            return true;
        }
        catch (Exception e)
        {
            logger.Warning("Could not delete all feature gate items: {Exception}", e);
        }

        return false;
    }

    private bool SaveInDatabase(FeatureGateItem item)
    {
        try
        {
            featureGatesDatabase.Insert(item);
            return true;
        }
        catch (Exception e)
        {
            logger.Warning("Could not add feature gate item: {Exception}", e);
        }

        return false;
    }

    private bool UpdateInDatabase(FeatureGateItem item)
    {
        try
        {
            featureGatesDatabase.Update(item);
            return true;
        }
        catch (Exception e)
        {
            logger.Warning("Could not update feature usage history item: {Exception}", e);
            return false;
        }
    }
}
