/*
 * Refuses every download by overriding CefSharp's DownloadHandler so that CanDownload returns
 * false.
 */
namespace DeepL.Views.Browser.Download;

using CefSharp;
using CefSharp.Handler;


public sealed class DownloadDisabledHandler : DownloadHandler
{
    protected override bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod)
    {
        return false;
    }
}
