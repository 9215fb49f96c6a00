// Stand-in for CefSharp (not served): the handler interfaces a ChromiumWebBrowser takes, with the callbacks the code
// implements, and the request, callback and enum types in their signatures. The stand-in has no engine, so nothing
// calls these handlers by itself; they are assigned and kept, and can be called directly.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using CefSharp.Enums;

namespace CefSharp
{
    public interface IRequestHandler
    {
        bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy,
                                string host, int port, string realm, string scheme, IAuthCallback callback);

        void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser);

        IResourceRequestHandler? GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                                           IRequest request, bool isNavigation, bool isDownload,
                                                           string requestInitiator, ref bool disableDefaultHandling);

        bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request,
                            bool userGesture, bool isRedirect);
    }

    public interface IResourceRequestHandler
    {
        CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                            IRequest request, IRequestCallback callback);
    }

    public interface IRequest
    {
        string Url { get; }

        NameValueCollection Headers { get; set; }
    }

    public interface IRequestCallback
    {
    }

    public interface IAuthCallback
    {
        void Continue(string username, string password);

        void Cancel();
    }

    /// <summary>
    /// This stub lacks CefSharp's ContinueAsync value.
    /// </summary>
    public enum CefReturnValue
    {
        Cancel,
        Continue
    }

    public interface IDialogHandler
    {
        bool OnFileDialog(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFileDialogMode mode, string title,
                          string defaultFilePath, IReadOnlyCollection<string> acceptFilters,
                          IReadOnlyCollection<string> acceptExtensions, IReadOnlyCollection<string> acceptDescriptions,
                          IFileDialogCallback callback);
    }

    public interface IFileDialogCallback : IDisposable
    {
        void Continue(List<string> filePaths);

        void Cancel();
    }

    public enum CefFileDialogMode
    {
        Open,
        OpenMultiple,
        OpenFolder,
        Save
    }

    public interface IDisplayHandler
    {
        bool OnConsoleMessage(IWebBrowser chromiumWebBrowser, ConsoleMessageEventArgs consoleMessageArgs);
    }

    public interface IDownloadHandler
    {
        bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod);

        bool OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem,
                              IBeforeDownloadCallback callback);

        void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem,
                               IDownloadItemCallback callback);
    }

    public class DownloadItem
    {
        public string SuggestedFileName { get; set; } = string.Empty;

        public string FullPath { get; set; } = string.Empty;

        public long TotalBytes { get; set; }

        public int PercentComplete { get; set; }

        public bool IsInProgress { get; set; }

        public bool IsComplete { get; set; }

        public bool IsCancelled { get; set; }

        public bool IsInterrupted { get; set; }
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }

        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback
    {
    }

    public interface IKeyboardHandler
    {
        bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode,
                           int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut);

        bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode,
                        int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey);
    }

    public enum KeyType
    {
        RawKeyDown,
        KeyDown,
        KeyUp
    }

    /// <summary>
    /// This stub names only None; CefSharp's enum defines shift, control, alt and mouse-button
    /// flags.
    /// </summary>
    [Flags]
    public enum CefEventFlags
    {
        None = 0
    }

    public interface IFocusHandler
    {
        bool OnSetFocus(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFocusSource source);

        void OnTakeFocus(IWebBrowser chromiumWebBrowser, IBrowser browser, bool next);
    }

    /// <summary>
    /// Empty in this stub, unlike CefSharp, which names navigation and system sources.
    /// </summary>
    public enum CefFocusSource
    {
    }

    public interface IPermissionHandler
    {
        bool OnShowPermissionPrompt(IWebBrowser chromiumWebBrowser, IBrowser browser, ulong promptId,
                                    string requestingOrigin, PermissionRequestType requestedPermissions,
                                    IPermissionPromptCallback callback);
    }

    public interface IPermissionPromptCallback
    {
        void Continue(PermissionRequestResult result);
    }

    /// <summary>
    /// Two plain values here; CefSharp's is a flags enum of many permission kinds.
    /// </summary>
    public enum PermissionRequestType
    {
        ProtectedMediaIdentifier,
        MidiSysex
    }

    public enum PermissionRequestResult
    {
        Accept
    }

    public interface IDragHandler
    {
        bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask);

        void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                       IList<DraggableRegion> regions);
    }

    public interface IDragData : IDisposable
    {
    }

    public struct DraggableRegion
    {
    }

    /// <summary>Only the callback the translator page's handler implements; the stand-in runs no script, so it is never raised.</summary>
    public interface IRenderProcessMessageHandler
    {
        void OnUncaughtException(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, JavascriptException exception);
    }

    public class JavascriptException
    {
        public string Message { get; set; } = string.Empty;
    }
}

namespace CefSharp.Enums
{
    [Flags]
    public enum DragOperationsMask
    {
        None = 0
    }
}
