using System;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Browser;

/// <summary>
/// BindToBrowser attaches the bridge to a browser, and BrowserId and BoundObjectName identify it.
/// </summary>
public interface IJavascriptBridge
{
    string BrowserId { get; }

    string BoundObjectName { get; }

    /// <summary>
    /// Same pairing as elsewhere: the current value here, and a stream of changes below.
    /// </summary>
    bool IsScriptExecutable { get; }

    IObservable<bool> ObserveIsScriptExecutable { get; }

    /// <summary>
    ///     The task awaits the completion of <see cref="jsWrapper.js" /> init function, but maximum 5 seconds until retry.
    /// </summary>
    Task AwaitIsInitialized { get; }

    /// <summary>
    /// The bridge calls into the JavaScript of the browser it is given here.
    /// </summary>
    void BindToBrowser(IDeepLBrowser deepLBrowserWnd);

    /// <summary>
    ///     Callback for the <see cref="jsWrapper.js" /> init function
    ///     Sets the IsInitializing flag to false. Allows callers to async await <see cref="jsWrapper.js" />'s readyness.
    /// </summary>
    void BrowserInitialized(string jsonReply);

    /// <summary>
    ///     Partial javascript part of InitialScript. Implementation dependent on specific javascript port
    /// </summary>
    /// <returns></returns>
    Task ExecuteInitScriptAsync();

    /// <summary>
    ///     Sets the task to signal jsWrapper.js is ready to receive requests.
    ///     Can be called multiple times - while blocking the consecutive calls until
    ///     <see cref="ClearBrowserReadySignal" /> is called.
    /// </summary>
    void SetBrowserReadySignal();

    /// <summary>
    ///     Clears the task to signal that jsWrapper is not ready.
    ///     Should be called right before the browser is about to do a hard reload to clear the signal.
    /// </summary>
    void ClearBrowserReadySignal();
}
