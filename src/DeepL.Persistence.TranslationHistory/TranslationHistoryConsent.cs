/*
 * Caches every user's translation history consent in memory, loaded from the consent repository on
 * first use, and publishes changes. All access to the cache goes through consentLock.
 * LoadedConsents fills it lazily, UnloadUserConsents drops it so the next call reads the database
 * again, and SetConsent writes to the database before the cache. Users with no stored entry count
 * as Unspecified.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.TranslationHistory;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Persistence.TranslationHistory;

// Each user's answer to the translation history opt-in, kept in the consent database (TranslationHistoryConsentFile).
internal sealed class TranslationHistoryConsent : ITranslationHistoryConsent, IContainerInstance, IDisposable
{
    private readonly ITranslationHistoryUserConsentDatabaseRepository repository;
    private readonly ILogger logger;
    private readonly Subject<TranslationHistoryUserConsent> userConsentChanges = new();
    private readonly object consentLock = new();
    /// <summary>
    /// Null means not loaded yet or unloaded; only LoadedConsents fills it.
    /// </summary>
    private Dictionary<Guid, TranslationHistoryUserConsentState>? consents;

    public TranslationHistoryConsent(ITranslationHistoryUserConsentDatabaseRepository repository, ILogger logger)
    {
        this.repository = repository;
        this.logger = logger;
    }

    public IObservable<TranslationHistoryUserConsent> ObserveUserConsentChanges => userConsentChanges.AsObservable();

    public TranslationHistoryUserConsentState GetConsent(Guid userId)
    {
        lock (consentLock)
        {
            return LoadedConsents().GetValueOrDefault(userId, TranslationHistoryUserConsentState.Unspecified);
        }
    }

    public void UnloadUserConsents()
    {
        lock (consentLock)
        {
            consents = null;
        }
    }

    public TranslationHistoryUserConsentState SetConsent(Guid userId, TranslationHistoryUserConsentState state)
        => SetConsent(userId, state, true);

    public TranslationHistoryUserConsentState SetConsent(Guid userId, TranslationHistoryUserConsentState state, bool triggerObservers)
    {
        bool changed;
        lock (consentLock)
        {
            var loaded = LoadedConsents();
            // Only a real change is written and announced; setting the stored state again returns
            // it without touching the database.
            changed = loaded.GetValueOrDefault(userId, TranslationHistoryUserConsentState.Unspecified) != state;
            if (changed)
            {
                try
                {
                    // Stored first, so the cache changes only when the write succeeded.
                    repository.Upsert(new TranslationHistoryUserConsent { UserId = userId, State = state });
                    loaded[userId] = state;
                }
                catch (Exception e)
                {
                    logger.Warning("Could not store the translation history consent: {Exception}", e);
                    // On a failed write the caller gets the state still held, not the requested
                    // one.
                    return loaded.GetValueOrDefault(userId, TranslationHistoryUserConsentState.Unspecified);
                }
            }
        }

        // Observers are called after the lock is released, and not at all when triggerObservers is
        // false.
        if (changed && triggerObservers)
        {
            userConsentChanges.OnNext(new TranslationHistoryUserConsent { UserId = userId, State = state });
        }

        return state;
    }

    public void DeleteAllConsent()
    {
        lock (consentLock)
        {
            try
            {
                repository.DeleteAll(isJournalMode: true);
                // The cache is emptied only after the database deletion worked; no change event is
                // raised.
                consents = new Dictionary<Guid, TranslationHistoryUserConsentState>();
            }
            catch (Exception e)
            {
                logger.Warning("Could not delete the translation history consents: {Exception}", e);
            }
        }
    }

    /// <summary>
    /// Must be called under consentLock. Duplicate user ids in the database make ToDictionary
    /// throw, which lands in the catch like any other read failure.
    /// </summary>
    private Dictionary<Guid, TranslationHistoryUserConsentState> LoadedConsents()
    {
        if (consents is not null)
        {
            return consents;
        }

        try
        {
            repository.Open();
            consents = repository.SelectAll().ToDictionary(consent => consent.UserId, consent => consent.State);
        }
        catch (Exception e)
        {
            logger.Warning("Could not load the translation history consents: {Exception}", e);
            // This empty dictionary is not kept, so the next call tries to load again.
            return new Dictionary<Guid, TranslationHistoryUserConsentState>();
        }

        return consents;
    }

    public void Dispose()
    {
        userConsentChanges.Dispose();
    }
}
