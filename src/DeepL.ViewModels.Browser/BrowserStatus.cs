namespace DeepL.ViewModels.Browser;

/// <summary>
/// Aliases share their target's value, so ToString may print either name. An unassigned member
/// added after LoadedBlocked would take 7, which is LoadingInitializing's value.
/// </summary>
public enum BrowserStatus
{
    Unspecified,
    PageLoading,
    PageReady,
    JavaScriptReady,
    Error,

    /// <summary>
    ///     Error that occurred at startup when the application failed to initialize the browser.
    /// </summary>
    InitError,

    /// <summary>
    ///     Error that occurred when the browser failed to load the page due to legal reasons.
    ///     The legal reason could have been due to consent not being provided or, for example, a geo-restriction.
    /// </summary>
    LegalReasonsError,

    LoadingInitializing,
    Offline,
    NotAvailable,

    // Names other revisions use for the states above.
    LoadingStarted = PageLoading,
    LoadedFinishing = PageReady,
    LoadedOk = JavaScriptReady,
    DocumentReady = JavaScriptReady,
    LoadingError = Error,
    CefInitializationError = InitError,
    LoadedBlocked = LegalReasonsError,
}
