// Stand-in for CefSharp (not served): the extension methods the code calls on browsers and frames. Reload loads the
// current address again (raising the load events); ShowDevTools does nothing (there is no DevTools window); the cookie
// manager is the process-wide one.
using System;
using System.Threading.Tasks;
using CefSharp.DevTools;

namespace CefSharp
{
    public static class WebBrowserExtensions
    {
        public static IFrame GetMainFrame(this IWebBrowser browser) => BrowserOf(browser).MainFrame;

        public static void Reload(this IWebBrowser browser, bool ignoreCache) => BrowserOf(browser).Reload(ignoreCache);

        public static void ShowDevTools(this IWebBrowser browser)
        {
        }

        public static ICookieManager GetCookieManager(this IWebBrowser browser) => Core.Cef.GlobalCookieManager;

        public static void ExecuteScriptAsync(this IBrowser browser, string script) =>
            browser.MainFrame.ExecuteJavaScriptAsync(script);

        public static Task<JavascriptResponse> EvaluateScriptAsPromiseAsync(this IFrame frame, string script) =>
            frame.EvaluateScriptAsync(script);

        internal static IBrowser BrowserOf(IWebBrowser browser) =>
            browser.GetBrowser() ?? throw new InvalidOperationException("The browser has not been initialized yet.");
    }

    public static class DevToolsExtensions
    {
        public static DevToolsClient GetDevToolsClient(this IWebBrowser browser)
        {
            WebBrowserExtensions.BrowserOf(browser);
            return new DevToolsClient();
        }
    }
}
