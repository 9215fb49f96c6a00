/*
 * Base bridge between the app and a page's script. BindToBrowser registers the bridge under
 * BoundObjectName. After that, calls are built as text through the formatter and then run or
 * evaluated in the bound browser, and each call and its outcome is logged. A call goes ahead only
 * while the browser reports itself script-executable; otherwise it is logged as failed, and the
 * evaluation methods return default. The page calls BrowserInitialized, which releases anything
 * waiting on AwaitIsInitialized, and ExecuteWhenReadyAsync waits up to 15 seconds for readiness.
 * During UI tests, a marker file named after BrowserId signals readiness.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Utilities.Logging;
using DeepL.Utilities.UiTest;


namespace DeepL.ViewModels.Browser
{
    public abstract class AbstractJavascriptBridge : IJavascriptBridge
    {
        private static readonly TimeSpan scriptReadyTimeout = TimeSpan.FromSeconds(15);

        private readonly string appInterfaceGetter;

        /// <summary>
        /// Created lazily by AwaitIsInitialized, so every waiter before initialization shares one
        /// task. BrowserInitialized completes it and clears it, and a later wait while not
        /// executable gets a fresh task.
        /// </summary>
        private TaskCompletionSource<Unit>? tcsIsBrowserInitialized;
        private IDeepLBrowser? browserWindow;

        public abstract string BrowserId { get; }

        public string BoundObjectName { get; }

        public bool IsScriptExecutable => browserWindow?.IsScriptExecutable ?? false;

        /// <summary>
        /// Read when accessed, so a caller that gets this before BindToBrowser receives a single
        /// false and never sees the later browser's stream.
        /// </summary>
        public IObservable<bool> ObserveIsScriptExecutable => browserWindow?.ObserveIsScriptExecutable ?? Observable.Return(false);

        public Task AwaitIsInitialized
        {
            get
            {
                // Once scripts can run there is nothing to wait for, and no completion source is
                // created.
                if (IsScriptExecutable)
                {
                    return Task.CompletedTask;
                }
                tcsIsBrowserInitialized ??= new TaskCompletionSource<Unit>();
                return tcsIsBrowserInitialized.Task;
            }
        }

        public required IJavaScriptLogger JavaScriptLogger { get; init; }

        public required ILogger Logger { get; init; }

        public required IFunctionScriptFormatter FunctionScriptFormatter { get; init; }

        public required IUiTestManager UiTestManager { get; init; }

        protected CompositeDisposable CompositeDisposable { get; } = new();

        protected AbstractJavascriptBridge(string javascriptRepositoryName, string appInterfaceGetter)
        {
            BoundObjectName = javascriptRepositoryName;
            this.appInterfaceGetter = appInterfaceGetter;
        }

        /// <summary>
        /// Until this runs there is no browser, so IsScriptExecutable is false and every script
        /// call is logged as failed.
        /// </summary>
        public void BindToBrowser(IDeepLBrowser deepLBrowserWnd)
        {
            browserWindow = deepLBrowserWnd;
            browserWindow.RegisterJavaScriptRepository(BoundObjectName, this, JavaScriptLogger);
            Logger.Info("JavaScript bound: {Objectname}", BoundObjectName);
        }

        protected abstract string BuildJavaScriptInit();

        public async Task ExecuteInitScriptAsync()
        {
            if (browserWindow is not null)
            {
                string script = BuildJavaScriptInit();
                // An empty init script is skipped, so a subclass can opt out by returning an empty
                // string, as EmptyAppBridge does.
                if (!string.IsNullOrEmpty(script))
                {
                    await browserWindow.ExecuteJavaScriptAsync(script);
                }
            }
        }

        protected void FocusBrowser()
        {
            browserWindow?.FocusBrowser();
        }

        /// <summary>
        /// Order matters here. The browser is told first, then the subclass hook runs, and only
        /// then are waiters released, so awaiting code resumes after OnBrowserInitialized.
        /// </summary>
        public void BrowserInitialized(string jsonReply)
        {
            browserWindow?.OnJavaScriptInitReady();
            OnBrowserInitialized();

            Logger.Info("## Browser {0} initialized ##", BrowserId);

            // Clearing the source after completing it stops a second callback from calling
            // SetResult on a completed task, which would throw.
            tcsIsBrowserInitialized?.SetResult(Unit.Default);
            tcsIsBrowserInitialized = null;
        }

        protected abstract void OnBrowserInitialized();

        protected async Task<T?> EvaluateAsPromiseAsync<T>(string functionName, params object[] parameters)
        {
            if (IsScriptExecutable)
            {
                var javaScriptCode = FunctionScriptFormatter.GetFunctionScript(appInterfaceGetter, functionName, parameters);
                // The prefix makes the evaluated code yield the promise's resolved value instead
                // of the promise. For example, "app.fn(1);" becomes "return await app.fn(1);".
                javaScriptCode = "return await " + javaScriptCode;
                // With no browser bound, an unsuccessful response is used, so logging and the type
                // check below still run.
                var jsEvaluationResult = await (browserWindow?.EvaluateJavaScriptAsPromiseAsync(javaScriptCode) ?? Task.FromResult(new JavascriptResponse(string.Empty, false, null)));
                JavaScriptLogger.LogAppToJavaScriptCall(BrowserId, functionName + "[AsPromise]", parameters, jsEvaluationResult);

                // A value is returned only when the call succeeded and the runtime result is a T.
                // A numeric result requested as a string gives default.
                if (jsEvaluationResult is { Success: true, Result: T result })
                {
                    return result;
                }
            }
            else
            {
                JavaScriptLogger.LogFailedAppToJavaScriptCall(BrowserId, functionName + "[AsPromise]", parameters);
            }

            return default(T);
        }

        protected async Task<T?> EvaluateAsync<T>(string functionName, params object[] parameters)
        {
            if (IsScriptExecutable)
            {
                var javaScriptCode = FunctionScriptFormatter.GetFunctionScript(appInterfaceGetter, functionName, parameters);
                var jsEvaluationResult = await (browserWindow?.EvaluateJavaScriptAsync(javaScriptCode) ?? Task.FromResult(new JavascriptResponse(string.Empty, false, null)));
                JavaScriptLogger.LogAppToJavaScriptCall(BrowserId, functionName, parameters, jsEvaluationResult);

                if (jsEvaluationResult is { Success: true, Result: T result })
                {
                    return result;
                }
            }
            else
            {
                JavaScriptLogger.LogFailedAppToJavaScriptCall(BrowserId, functionName, parameters);
            }

            return default(T);
        }

        protected async Task ExecuteWhenReadyAsync(string functionName, params object[] parameters)
        {
            if (!IsScriptExecutable)
            {
                // This waits for the first true, or gives false after 15 seconds; DefaultIfEmpty
                // covers a stream that completes without a true. On timeout the call still
                // proceeds, and ExecuteAsync then logs it as failed.
                var scriptReady = await ObserveIsScriptExecutable
                                        .Where(isReady => isReady)
                                        .Take(1)
                                        .Timeout(scriptReadyTimeout, Observable.Return(false))
                                        .DefaultIfEmpty(false)
                                        .ToTask();

                if (!scriptReady)
                {
                    Logger.Warning("Timed out waiting for browser {Browser} to become script-ready before executing {Function}",
                                   BrowserId,
                                   functionName);
                }
            }

            await ExecuteAsync(functionName, parameters);
        }

        protected async Task ExecuteAsync(string functionName, params object[] parameters)
        {
            if (IsScriptExecutable)
            {
                var javaScriptCode = FunctionScriptFormatter.GetFunctionScript(appInterfaceGetter, functionName, parameters);
                if (browserWindow is not null)
                {
                    await browserWindow.ExecuteJavaScriptAsync(javaScriptCode);
                    // Success is logged once execution completes; no result is read back from the
                    // page.
                    JavaScriptLogger.LogAppToJavaScriptCall(BrowserId, functionName, parameters, new JavascriptResponse(string.Empty, true, null));
                }
                else
                {
                    JavaScriptLogger.LogAppToJavaScriptCall(BrowserId, functionName, parameters, new JavascriptResponse(string.Empty, false, null));
                }
            }
            else
            {
                JavaScriptLogger.LogFailedAppToJavaScriptCall(BrowserId, functionName, parameters);
            }
        }

        public void SetBrowserReadySignal()
        {
            // The marker is written only during UI tests, while ClearBrowserReadySignal deletes it
            // in any run mode.
            if (UiTestManager.IsUiTestActive)
            {
                UiTestManager.TouchFile(BrowserId + "_ready.dat");
            }
        }

        public void ClearBrowserReadySignal()
        {
            UiTestManager.DeleteFile(BrowserId + "_ready.dat");
        }

        protected async Task SetFileInputAsync(string inputId, string[] filenames)
        {
            if (browserWindow is not null)
            {
                await browserWindow.SetFileInputAsync(inputId, filenames);
            }
        }

        public void Dispose()
        {
            // The ready marker is removed before subclass subscriptions are disposed.
            ClearBrowserReadySignal();
            GC.SuppressFinalize(this);
            CompositeDisposable.Dispose();
        }
    }
}
