// Stand-in for CefSharp (not served): the WinForms browser control. It draws nothing and fetches nothing. Once its
// window handle exists (and Cef was initialized) it creates a browser core with one main frame, sets
// IsBrowserInitialized and raises IsBrowserInitializedChanged. LoadUrl sets Address and, once the core exists, raises
// FrameLoadStart and FrameLoadEnd (status 200) for the main frame; an address set before that is loaded on creation.
// It keeps the handlers assigned, the objects registered for JavaScript and the scripts sent to its frame
// (ScriptsSent, a stand-in addition). Reload loads the current address again.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CefSharp.Internals;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private StandInBrowser? browser;
        private bool hasLoaded;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRequestHandler? RequestHandler { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDisplayHandler? DisplayHandler { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDownloadHandler? DownloadHandler { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPermissionHandler? PermissionHandler { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDialogHandler? DialogHandler { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IKeyboardHandler? KeyboardHandler { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IFocusHandler? FocusHandler { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderProcessMessageHandler? RenderProcessMessageHandler { get; set; }

        public IBrowserSettings BrowserSettings { get; } = new StandInBrowserSettings();

        public IJavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        public string? Address { get; private set; }

        public bool IsBrowserInitialized { get; private set; }

        public IBrowser? BrowserCore => browser;

        /// <summary>Stand-in only: every script sent to the main frame, in order.</summary>
        public IReadOnlyList<string> ScriptsSent => browser?.Frame.Scripts ?? Array.Empty<string>();

        public event EventHandler? IsBrowserInitializedChanged;

        public event EventHandler<FrameLoadStartEventArgs>? FrameLoadStart;

        public event EventHandler<FrameLoadEndEventArgs>? FrameLoadEnd;

#pragma warning disable CS0067 // nothing is fetched, so no load fails
        public event EventHandler<LoadErrorEventArgs>? LoadError;
#pragma warning restore CS0067

        public IBrowser? GetBrowser() => browser;

        public void LoadUrl(string url)
        {
            Address = url;
            if (browser is not null)
                RaiseLoad(browser, url);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (browser is not null || Core.Cef.IsInitialized != true)
                return;

            var created = new StandInBrowser(_ =>
            {
                if (Address is not null)
                    LoadUrl(Address);
            });
            browser = created;
            IsBrowserInitialized = true;
            IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty);
            // An address set before creation is loaded now, unless a handler already loaded one.
            if (!hasLoaded && !string.IsNullOrEmpty(Address))
                RaiseLoad(created, Address);
        }

        protected override void Dispose(bool disposing)
        {
            if (browser is not null)
                browser.Frame.IsValid = false;
            base.Dispose(disposing);
        }

        private void RaiseLoad(StandInBrowser core, string url)
        {
            hasLoaded = true;
            FrameLoadStart?.Invoke(this, new FrameLoadStartEventArgs(core.Frame, url));
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(core.Frame, url, 200));
        }
    }
}
