// Stand-in for CefSharp (not served): the handler base classes in CefSharp.Handler. Each implements its interface by
// calling a protected virtual method whose default is CEF's default handling (false / no-op / null / Continue).
using System.Collections.Generic;

namespace CefSharp.Handler
{
    /// <summary>
    /// This stub overrides only four request callbacks: credentials, document available, resource
    /// request handler and before-browse. CefSharp's RequestHandler also has virtual defaults for
    /// other callbacks, such as certificate errors and render process termination, so overrides of
    /// those cannot be written against this stub.
    /// </summary>
    public class RequestHandler : IRequestHandler
    {
        protected virtual bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl,
                                                  bool isProxy, string host, int port, string realm, string scheme,
                                                  IAuthCallback callback) => false;

        protected virtual void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        protected virtual IResourceRequestHandler? GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser,
                                                                             IFrame frame, IRequest request, bool isNavigation,
                                                                             bool isDownload, string requestInitiator,
                                                                             ref bool disableDefaultHandling) => null;

        protected virtual bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                              IRequest request, bool userGesture, bool isRedirect) => false;

        bool IRequestHandler.GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl,
                                                bool isProxy, string host, int port, string realm, string scheme,
                                                IAuthCallback callback) =>
            GetAuthCredentials(chromiumWebBrowser, browser, originUrl, isProxy, host, port, realm, scheme, callback);

        void IRequestHandler.OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser) =>
            OnDocumentAvailableInMainFrame(chromiumWebBrowser, browser);

        IResourceRequestHandler? IRequestHandler.GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser,
                                                                           IFrame frame, IRequest request, bool isNavigation,
                                                                           bool isDownload, string requestInitiator,
                                                                           ref bool disableDefaultHandling) =>
            GetResourceRequestHandler(chromiumWebBrowser, browser, frame, request, isNavigation, isDownload,
                                      requestInitiator, ref disableDefaultHandling);

        bool IRequestHandler.OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                            IRequest request, bool userGesture, bool isRedirect) =>
            OnBeforeBrowse(chromiumWebBrowser, browser, frame, request, userGesture, isRedirect);
    }

    /// <summary>
    /// Only OnBeforeResourceLoad exists here. CefSharp's ResourceRequestHandler also offers
    /// overridable hooks for responses, redirects and the cookie filter.
    /// </summary>
    public class ResourceRequestHandler : IResourceRequestHandler
    {
        protected virtual CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser,
                                                              IFrame frame, IRequest request,
                                                              IRequestCallback callback) => CefReturnValue.Continue;

        CefReturnValue IResourceRequestHandler.OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser,
                                                                    IFrame frame, IRequest request,
                                                                    IRequestCallback callback) =>
            OnBeforeResourceLoad(chromiumWebBrowser, browser, frame, request, callback);
    }

    public class DialogHandler : IDialogHandler
    {
        protected virtual bool OnFileDialog(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFileDialogMode mode,
                                            string title, string defaultFilePath,
                                            IReadOnlyCollection<string> acceptFilters,
                                            IReadOnlyCollection<string> acceptExtensions,
                                            IReadOnlyCollection<string> acceptDescriptions,
                                            IFileDialogCallback callback) => false;

        bool IDialogHandler.OnFileDialog(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFileDialogMode mode,
                                         string title, string defaultFilePath, IReadOnlyCollection<string> acceptFilters,
                                         IReadOnlyCollection<string> acceptExtensions,
                                         IReadOnlyCollection<string> acceptDescriptions, IFileDialogCallback callback) =>
            OnFileDialog(chromiumWebBrowser, browser, mode, title, defaultFilePath, acceptFilters, acceptExtensions,
                         acceptDescriptions, callback);
    }

    /// <summary>
    /// Only console messages can be overridden here. CefSharp's DisplayHandler also has virtual
    /// hooks for address, title and fullscreen changes.
    /// </summary>
    public class DisplayHandler : IDisplayHandler
    {
        protected virtual bool OnConsoleMessage(IWebBrowser chromiumWebBrowser,
                                                ConsoleMessageEventArgs consoleMessageArgs) => false;

        bool IDisplayHandler.OnConsoleMessage(IWebBrowser chromiumWebBrowser, ConsoleMessageEventArgs consoleMessageArgs) =>
            OnConsoleMessage(chromiumWebBrowser, consoleMessageArgs);
    }

    /// <summary>
    /// Unlike CefSharp's DownloadHandler, this stub gives no protected virtual method for
    /// OnBeforeDownload or OnDownloadUpdated. Both are fixed explicit implementations:
    /// before-download answers false and updates are ignored, so a subclass can only change
    /// CanDownload.
    /// </summary>
    public class DownloadHandler : IDownloadHandler
    {
        protected virtual bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url,
                                           string requestMethod) => true;

        bool IDownloadHandler.CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url,
                                          string requestMethod) =>
            CanDownload(chromiumWebBrowser, browser, url, requestMethod);

        // Not handled: the download is not started.
        bool IDownloadHandler.OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser,
                                               DownloadItem downloadItem, IBeforeDownloadCallback callback) => false;

        void IDownloadHandler.OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser,
                                                DownloadItem downloadItem, IDownloadItemCallback callback)
        {
        }
    }

    public class KeyboardHandler : IKeyboardHandler
    {
        protected virtual bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type,
                                             int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
                                             bool isSystemKey, ref bool isKeyboardShortcut) => false;

        protected virtual bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type,
                                          int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
                                          bool isSystemKey) => false;

        bool IKeyboardHandler.OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type,
                                            int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
                                            bool isSystemKey, ref bool isKeyboardShortcut) =>
            OnPreKeyEvent(chromiumWebBrowser, browser, type, windowsKeyCode, nativeKeyCode, modifiers, isSystemKey,
                          ref isKeyboardShortcut);

        bool IKeyboardHandler.OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type,
                                         int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
                                         bool isSystemKey) =>
            OnKeyEvent(chromiumWebBrowser, browser, type, windowsKeyCode, nativeKeyCode, modifiers, isSystemKey);
    }

    public class PermissionHandler : IPermissionHandler
    {
        protected virtual bool OnShowPermissionPrompt(IWebBrowser chromiumWebBrowser, IBrowser browser, ulong promptId,
                                                      string requestingOrigin, PermissionRequestType requestedPermissions,
                                                      IPermissionPromptCallback callback) => false;

        bool IPermissionHandler.OnShowPermissionPrompt(IWebBrowser chromiumWebBrowser, IBrowser browser, ulong promptId,
                                                       string requestingOrigin, PermissionRequestType requestedPermissions,
                                                       IPermissionPromptCallback callback) =>
            OnShowPermissionPrompt(chromiumWebBrowser, browser, promptId, requestingOrigin, requestedPermissions, callback);
    }
}
