using System;
using System.Threading.Tasks;
using DeepL.Utilities.Http;

namespace DeepL.ViewModels.Browser;

/// <summary>
/// This covers initialization state, reload, focus, cookies, JavaScript binding and evaluation, and
/// file input. Initialized and script-executable are tracked as separate states.
/// </summary>
public interface IDeepLBrowser
{
    #region public methods

    /// <summary>
    /// This pairs with IsBrowserInitialized: the property holds the current value and the
    /// observable reports changes.
    /// </summary>
    IObservable<bool> ObserveIsBrowserInitializedChanged { get; }

    bool IsBrowserInitialized { get; }

    /// <summary>
    /// This can be false while the browser is initialized. Per the summary below, it depends on the
    /// script being loaded and can change afterwards.
    /// </summary>
    bool IsScriptExecutable { get; }

    /// <summary>
    ///     Emits after the script has been loaded and the browser is initialized. Afterwards, it emits changes whether or
    ///     whether not the javascript is situated on a renderer process.
    /// </summary>
    IObservable<bool> ObserveIsScriptExecutable { get; }

    void SetCookie(ICookie cookie);

    void ReloadPage();

    /// <summary>
    /// This moves focus to the browser. It carries no page or JavaScript state.
    /// </summary>
    void FocusBrowser();

    /// <summary>
    ///     Induce the backend to handle a call to a js function from external code
    /// </summary>
    /// <param name="name">Name of the object to be bound</param>
    /// <param name="objectToBind">Object (typeof js function host)</param>
    /// <param name="javaScriptLogger">The logger to use when calling into the webview</param>
    void RegisterJavaScriptRepository(string name, object objectToBind, IJavaScriptLogger javaScriptLogger);

    /// <summary>
    ///     Notification about js init, most likely from the app renderer process
    /// </summary>
    void OnJavaScriptInitReady();

    /** js code manipulation **/

    /// <summary>
    ///     Wrapper around the execution of an external js script
    /// </summary>
    /// <param name="script">js line or script</param>
    Task<JavascriptResponse> EvaluateJavaScriptAsync(string script);

    /// <summary>
    ///     Wrapper around the execution of an external js script
    /// </summary>
    /// <param name="script">js line or script</param>
    Task<JavascriptResponse> EvaluateJavaScriptAsPromiseAsync(string script);


    /// <summary>
    ///     Wrapper around the execution of an external js script
    /// </summary>
    /// <param name="script">js line or script</param>
    Task ExecuteJavaScriptAsync(string script);

    #endregion


    #region File Input

    /// <summary>
    ///     Invokes the webview logic after an IBrowser.SetFileInputAsync call.
    /// </summary>
    /// <param name="inputId">The id of the html file input element.</param>
    /// <param name="filenames">The filenames with their corresponding extensions.</param>
    Task SetFileInputAsync(string inputId, string[] filenames);

    #endregion
}
