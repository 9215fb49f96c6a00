/*
 * Holds the loaded user's translation history in memory, newest first, and mirrors every change
 * into that user's LiteDB repository and the ObserveTranslationHistoryChanges stream. Load
 * replaces whatever was loaded, reads the user's items and cleans out expired ones. Save, Delete,
 * DeleteAll and Clean then work on the database and the in-memory list together under historyLock.
 * Repositories are opened on first use per user and cached until the next unload or Dispose.
 * Saving for a user who is not loaded writes only to the database and raises no event.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Oidc.Api;
using DeepL.Models.TranslationHistory;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Persistence.TranslationHistory;

// The translation history of the loaded user. A translation is stored only while its user has consented
// (TranslationHistoryUserConsentState.Active); items older than the user's plan allows are cleaned away.
internal sealed class TranslationHistoryHandling : ITranslationHistoryHandling, IContainerInstance, IDisposable
{
    private readonly Func<Guid, ITranslationHistoryDatabaseRepository> repositoryFactory;
    private readonly ITranslationHistoryConsent translationHistoryConsent;
    private readonly ICurrentUser currentUser;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly ILogger logger;

    private readonly Subject<TranslationHistoryChange> changes = new();
    /// <summary>
    /// Opened repositories by user id; through Save or Delete this may also hold users other than
    /// the loaded one.
    /// </summary>
    private readonly Dictionary<Guid, ITranslationHistoryDatabaseRepository> repositories = new();
    /// <summary>
    /// Items of loadedUserId only, kept newest first by Load's ordering and by Save inserting at
    /// index 0.
    /// </summary>
    private readonly List<TranslationHistoryItem> items = [];
    private readonly object historyLock = new();
    /// <summary>
    /// Null while no user is loaded; set only after that user's items were read.
    /// </summary>
    private Guid? loadedUserId;

    public TranslationHistoryHandling(
        Func<Guid, ITranslationHistoryDatabaseRepository> repositoryFactory,
        ITranslationHistoryConsent translationHistoryConsent,
        ICurrentUser currentUser,
        IDateTimeOffsetSource dateTimeOffsetSource,
        ILogger logger)
    {
        this.repositoryFactory = repositoryFactory;
        this.translationHistoryConsent = translationHistoryConsent;
        this.currentUser = currentUser;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
        this.logger = logger;
    }

    public TimeSpan MaxTranslationHistoryItemLifetimeFree { get; } = TimeSpan.FromDays(7);
    public TimeSpan MaxTranslationHistoryItemLifetimePro { get; } = TimeSpan.FromDays(30);

    public List<TranslationHistoryItem> TranslationHistoryItems
    {
        get
        {
            lock (historyLock)
            {
                // A copy, so callers can enumerate it while other threads change the history.
                return items.ToList();
            }
        }
    }

    public IObservable<TranslationHistoryChange> ObserveTranslationHistoryChanges => changes.AsObservable();

    // While uninstalling nothing new is stored.
    public bool IsUninstalling { get; set; }

    public void Load(Guid userId)
    {
        lock (historyLock)
        {
            UnloadAllLocked();
            try
            {
                var loaded = GetRepository(userId).SelectAll().OrderByDescending(item => item.Timestamp).ToList();
                // Set only after SelectAll succeeded; a failed read leaves no user loaded and
                // skips cleaning.
                loadedUserId = userId;
                items.AddRange(loaded);
                if (loaded.Count > 0)
                {
                    // Observers may see this Added change and, right after it, a Deleted change
                    // for the expired items that CleanLocked removes.
                    changes.OnNext(new TranslationHistoryChange(loaded, TranslationHistoryChangeType.Added));
                }
            }
            catch (Exception e)
            {
                logger.Warning("Could not load the translation history: {Exception}", e);
                return;
            }

            CleanLocked();
        }
    }

    public void UnloadAll()
    {
        lock (historyLock)
        {
            UnloadAllLocked();
        }
    }

    public bool Save(TranslationHistoryItem translation)
    {
        // Consent is checked before taking historyLock, and the item's own user decides, not the
        // loaded one.
        if (IsUninstalling || translationHistoryConsent.GetConsent(translation.UserId) != TranslationHistoryUserConsentState.Active)
        {
            return false;
        }

        lock (historyLock)
        {
            try
            {
                var repository = GetRepository(translation.UserId);
                var isLoadedUser = loadedUserId == translation.UserId;

                // The same translation again moves to the top instead of standing twice.
                var repeated = isLoadedUser ? items.Where(item => item.Equals(translation)).ToList() : [];
                if (repeated.Count > 0)
                {
                    repository.DeleteMany(repeated);
                    // Matches are found with the item's Equals and removed from disk and list
                    // before the new copy is inserted.
                    items.RemoveAll(repeated.Contains);
                    changes.OnNext(new TranslationHistoryChange(repeated, TranslationHistoryChangeType.Deleted));
                }

                // For a user who is not loaded the item goes only to the database and no change is
                // published.
                repository.Insert(translation);
                if (isLoadedUser)
                {
                    items.Insert(0, translation);
                    changes.OnNext(TranslationHistoryChange.OfOne(translation, TranslationHistoryChangeType.Added));
                }

                return true;
            }
            catch (Exception e)
            {
                logger.Warning("Could not save the translation history item: {Exception}", e);
                return false;
            }
        }
    }

    public bool Delete(TranslationHistoryItem translationToDelete)
    {
        lock (historyLock)
        {
            try
            {
                GetRepository(translationToDelete.UserId).Delete(translationToDelete);
                // The database delete runs for any user; the event is raised only when the item
                // was in the loaded list, and true is returned either way.
                if (items.RemoveAll(item => item.Id == translationToDelete.Id) > 0)
                {
                    changes.OnNext(TranslationHistoryChange.OfOne(translationToDelete, TranslationHistoryChangeType.Deleted));
                }

                return true;
            }
            catch (Exception e)
            {
                logger.Warning("Could not delete the translation history item: {Exception}", e);
                return false;
            }
        }
    }

    public bool DeleteAll()
    {
        lock (historyLock)
        {
            // Only the loaded user's history can be cleared this way; with none loaded nothing
            // happens and false is returned.
            if (loadedUserId is not { } userId)
            {
                return false;
            }

            try
            {
                GetRepository(userId).DeleteAll(isJournalMode: true);
                var deleted = items.ToList();
                items.Clear();
                if (deleted.Count > 0)
                {
                    changes.OnNext(new TranslationHistoryChange(deleted, TranslationHistoryChangeType.Deleted));
                }

                return true;
            }
            catch (Exception e)
            {
                logger.Warning("Could not delete the translation history: {Exception}", e);
                return false;
            }
        }
    }

    public void Clean()
    {
        lock (historyLock)
        {
            CleanLocked();
        }
    }

    private void CleanLocked()
    {
        if (loadedUserId is not { } userId)
        {
            return;
        }

        // Example: a free user has a 7-day lifetime, so an item stamped 8 days before UtcNow is
        // removed, one 6 days old stays, and one exactly 7 days old also stays because the test is
        // strictly older.
        var lifetime = currentUser.User.UserFeatures.IsUsingProAccessForProduct(UserProduct.TextTranslator)
            ? MaxTranslationHistoryItemLifetimePro
            : MaxTranslationHistoryItemLifetimeFree;
        var oldest = dateTimeOffsetSource.UtcNow - lifetime;
        var stale = items.Where(item => item.Timestamp < oldest).ToList();
        if (stale.Count == 0)
        {
            return;
        }

        try
        {
            GetRepository(userId).DeleteMany(stale);
            items.RemoveAll(stale.Contains);
            changes.OnNext(new TranslationHistoryChange(stale, TranslationHistoryChangeType.Deleted));
        }
        catch (Exception e)
        {
            // On failure the stale items stay in the in-memory list.
            logger.Warning("Could not clean the translation history: {Exception}", e);
        }
    }

    /// <summary>
    /// Caller holds historyLock. Disposes every cached repository, not only the loaded user's, and
    /// reports the dropped items as Deleted.
    /// </summary>
    private void UnloadAllLocked()
    {
        var unloaded = items.ToList();
        items.Clear();
        loadedUserId = null;
        foreach (var repository in repositories.Values)
        {
            repository.Dispose();
        }

        repositories.Clear();
        if (unloaded.Count > 0)
        {
            changes.OnNext(new TranslationHistoryChange(unloaded, TranslationHistoryChangeType.Deleted));
        }
    }

    private ITranslationHistoryDatabaseRepository GetRepository(Guid userId)
    {
        if (!repositories.TryGetValue(userId, out var repository))
        {
            repository = repositoryFactory(userId);
            // Opened before caching, so a repository whose Open throws is not cached and the next
            // call builds a new one.
            repository.Open();
            repositories[userId] = repository;
        }

        return repository;
    }

    public void Dispose()
    {
        // Items and loadedUserId stay as they are and no Deleted change is raised; only the
        // repositories and the subject are released.
        lock (historyLock)
        {
            foreach (var repository in repositories.Values)
            {
                repository.Dispose();
            }

            repositories.Clear();
        }

        changes.Dispose();
    }
}
