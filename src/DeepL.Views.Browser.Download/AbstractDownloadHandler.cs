/*
 * Connects CefSharp download callbacks to a downloads view model. OnBeforeDownload accepts a
 * download, using a path and a dialog choice that subclasses can override. OnDownloadUpdated
 * schedules each update on the main scheduler, where the view model is told the download started,
 * progressed, finished or failed. The full path is the key shared across these view model calls,
 * so updates that have no path are only logged.
 */
namespace DeepL.Views.Browser.Download;

using CefSharp;
using CefSharp.Handler;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Browser.Download;

public abstract class AbstractDownloadHandler : IDeepLDownloadHandler, IDownloadHandler
{
    public required ILogger Logger { get; init; }
    public required IHaveMainScheduler HaveMainScheduler { get; init; }
    public required IWebViewDownloadsViewModel WebViewDownloadsViewModel { get; init; }


    /// <summary>
    /// Allows every download. Whether a save dialog is shown is decided later in OnBeforeDownload.
    /// </summary>
    public bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod)
    {
        return true;
    }

    public bool OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
    {
        // A disposed callback cannot be continued, so the method returns false and leaves the
        // download unhandled.
        if (!callback.IsDisposed)
        {
            using (callback)
            {
                // With the default overrides, the suggested file name is passed as the path and
                // the save dialog is shown.
                callback.Continue(DetermineDownloadPath(downloadItem), IsShowDialog(downloadItem));
            }

            return true;
        }

        return false;
    }

    protected virtual bool IsShowDialog(DownloadItem downloadItem)
    {
        return true;
    }

    protected virtual string? DetermineDownloadPath(DownloadItem downloadItem)
    {
        return downloadItem.SuggestedFileName;
    }

    public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
    {
        var filename = downloadItem.FullPath;

        if (string.IsNullOrWhiteSpace(filename))
        {
            Logger.Warning("WebView download not started since no filename was provided");
            return;
        }

        // The lambda reads the captured downloadItem when the main scheduler runs it, not when
        // this method is called.
        HaveMainScheduler.MainScheduler.Schedule(() =>
        {
            // A start is reported whenever the view model does not report this path as
            // downloading, which can include the first update of a download.
            if (!WebViewDownloadsViewModel.IsDownloading(filename))
            {
                Logger.Info("WebView download started");
                WebViewDownloadsViewModel.DownloadStarted(filename, downloadItem.TotalBytes);
            }

            if (downloadItem.IsInProgress)
            {
                // An item that is both in progress and complete gets no progress call.
                if (!downloadItem.IsComplete)
                {
                    WebViewDownloadsViewModel.DownloadProgressed(filename, downloadItem.PercentComplete);
                }
            }
            else
            {
                if (downloadItem.IsComplete)
                {
                    Logger.Info("WebView download completed");
                    WebViewDownloadsViewModel.DownloadFinished(filename);
                }
                else
                {
                    // An item that is neither in progress, complete, cancelled nor interrupted
                    // triggers no view model call.
                    if (downloadItem.IsCancelled || downloadItem.IsInterrupted)
                    {
                        Logger.Info("WebView download cancelled/failed");
                        WebViewDownloadsViewModel.DownloadFailed(filename);
                    }
                }
            }
        });
    }

}
