/*
 * Base for the app's CEF request handler, with three jobs. It answers credential challenges. It
 * writes the A/B experiment groups into the page's localStorage once a main-frame document is
 * available. Only when routed to the test server, it swaps in a per-request handler that adds an
 * X-DeepL-Options header. All collaborators come in as required init properties, so a derived
 * handler must set every one of them at creation.
 */
using System;
using System.Text.Json;
using CefSharp;
using CefSharp.Handler;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Experiments;
using DeepL.ViewModels.OptionsHandling;
using DeepL.ViewModels.Proxy;
using DeepL.ViewModels.Routing;

namespace DeepL.Views.Browser;

public abstract class AbstractDeepLRequestHandler : RequestHandler, IDeepLRequestHandler
{
    private const string experimentsLocalStorageKey = "releaseGroups";

    public required IAbExperimentsViewModel AbExperiments { get; init; }
    public required ILogger Logger { get; init; }
    public required IServerInformationViewModel ServerInformationViewModel { get; init; }
    public required IReadDeveloperOptionsProxy ReadDeveloperOptionsProxy { get; init; }
    public required IInstanceProxyHandlingViewModel InstanceProxyHandlingViewModel { get; init; }

    protected override bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy,
                                               string host, int port, string realm, string scheme, IAuthCallback callback)
    {
        // Order matters: proxy credentials from the app settings are tried first. The test-server
        // pair is used only for non-proxy challenges or when no proxy credentials apply.
        if (isProxy && InstanceProxyHandlingViewModel.AreCredentialsApplyable)
        {
            callback.Continue(InstanceProxyHandlingViewModel.Username, InstanceProxyHandlingViewModel.Password.ToUnsecureString());
            return true;
        }

        if (ServerInformationViewModel.RouteServerViewModel == RouteServerViewModel.TestServer && !string.IsNullOrEmpty(ReadDeveloperOptionsProxy.TestBrowserAuthentication))
        {
            // The developer option holds "user:password". For example, " tester : pw1 " splits
            // into " tester " and " pw1 ", which are trimmed to "tester" and "pw1".
            var split = ReadDeveloperOptionsProxy.TestBrowserAuthentication.Split(':');
            callback.Continue(split[0].Trim(), split[1].Trim());
            return true;
        }

        // Any other challenge is cancelled and false is returned, so CEF gets no credentials from
        // the app.
        callback.Cancel();
        return false;
    }

    protected override void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser)
    {
        // The experiments are written before base handling runs, each time a main-frame document
        // becomes available, so the stored value is refreshed on every such event.
        UpdateExperimentsInLocalStorage(browser);
        base.OnDocumentAvailableInMainFrame(chromiumWebBrowser, browser);
    }

    private void UpdateExperimentsInLocalStorage(IBrowser browser)
    {
        try
        {
            var experimentsString = AbExperiments.ExperimentsStringForWeb;
            // Both strings go through JsonSerializer so they land in the script as quoted, escaped
            // JavaScript string literals. For example, the key becomes "releaseGroups" with its
            // quotes, and a value holding a quote or backslash cannot break out of the setItem
            // call.
            var escapedTestgroups = JsonSerializer.Serialize(experimentsLocalStorageKey);
            var escapedData = JsonSerializer.Serialize(experimentsString);
            browser.ExecuteScriptAsync($"localStorage.setItem({escapedTestgroups}, {escapedData});");
        }
        catch (Exception e)
        {
            // Failures are logged and not rethrown, so a script error never stops the document
            // handling above.
            Logger.Error("Could not set experiments in local storage of browser: {Exception}", e);
        }
    }

    protected override IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser,
                                                                         IFrame frame, IRequest request, bool isNavigation,
                                                                         bool isDownload, string requestInitiator,
                                                                         ref bool disableDefaultHandling)
    {
        if (ServerInformationViewModel.RouteServerViewModel != RouteServerViewModel.TestServer)
            return base.GetResourceRequestHandler(chromiumWebBrowser, browser, frame, request, isNavigation, isDownload,
                                                  requestInitiator, ref disableDefaultHandling);

        // A new handler is built for every request and captures the XDeepLOptions value current at
        // that moment.
        IResourceRequestHandler testRequestHandler = new DeepLTestResourceRequestHandler(ReadDeveloperOptionsProxy.XDeepLOptions);
        return testRequestHandler;
    }

    private class DeepLTestResourceRequestHandler : ResourceRequestHandler
    {
        private readonly string xDeepLOptions;

        public DeepLTestResourceRequestHandler(string xDeepLOptions)
        {
            this.xDeepLOptions = xDeepLOptions;
        }

        protected override CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                                               IRequest request, IRequestCallback callback)
        {
            // A null or empty option string leaves the headers untouched. Otherwise the header is
            // set, replacing any existing value, and the collection is assigned back to the
            // request.
            if (!string.IsNullOrEmpty(xDeepLOptions))
            {
                var headerCollection = request.Headers;
                headerCollection.Set("X-DeepL-Options", xDeepLOptions);
                request.Headers = headerCollection;
            }

            // Continue lets the load proceed at once, without using the callback.
            return CefReturnValue.Continue;
        }
    }
}
