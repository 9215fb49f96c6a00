namespace DeepL.Models.TranslationHistory;

/// <summary>
/// Per-user history service: Load takes one user id, while UnloadAll drops the loaded items of
/// every user.
/// </summary>
public interface ITranslationHistoryHandling
{
    // ------------------------- BUSINESS STUFF -------------------------------

    TimeSpan MaxTranslationHistoryItemLifetimeFree { get; }
    /// <summary>
    /// Free and pro accounts have separate maximum item lifetimes, so stale-item cleanup depends on
    /// the account kind.
    /// </summary>
    TimeSpan MaxTranslationHistoryItemLifetimePro { get; }

    // ------------------------- ACCESSORS -------------------------------

    List<TranslationHistoryItem> TranslationHistoryItems { get; }

    /// <summary>
    ///     Allows you to subscribe to changes happening on this service.
    /// </summary>
    IObservable<TranslationHistoryChange> ObserveTranslationHistoryChanges { get; }

    /// <summary>
    ///     Set this flag, if you want to tell this service that your application is shutting down. It is up to this service to
    ///     decide how to internally behind when being set to uninstall wise.
    /// </summary>
    bool IsUninstalling { get; set; }

    // ------------------------- COMPUTATIONAL -------------------------------

    void Load(Guid userId);

    /// <summary>
    ///     Unloads any loaded translationHistoryItems for any user IDs.
    /// </summary>
    void UnloadAll();

    /// <summary>
    ///     Takes a given translation and stores it into the persistence, observers will be notified.
    /// </summary>
    bool Save(TranslationHistoryItem translation);

    /// <summary>
    /// Like Save, both report their outcome as a bool that callers should check.
    /// </summary>
    bool Delete(TranslationHistoryItem translationToDelete);
    bool DeleteAll();

    /// <summary>
    ///     Finds stale data, and deletes them. Stale applies to too old data, according to min and max age settings. Observers
    ///     will be notified.
    /// </summary>
    void Clean();
}
