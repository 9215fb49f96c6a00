/*
 * Tracks active downloads in a dictionary keyed by filename. It creates a per-download view model
 * on the first start call and forwards progress, finish and failure calls to that model. The
 * download source comes from the main window's selected tab at the moment the download starts.
 * Finish or failure runs the model's handler and then removes the entry, so the same filename can
 * be started again later. Calls for filenames that are not tracked are ignored.
 */
using System;
using System.Collections.Generic;

namespace DeepL.ViewModels.Browser.Download;

using ViewModels.MainWindow;
using Utilities.DI;

internal class WebViewDownloadsViewModel : IWebViewDownloadsViewModel, IContainerInstance
{
    /// <summary>
    /// Holds one entry per filename, so two downloads to the same path share a single view model.
    /// </summary>
    private readonly IDictionary<string, IWebViewDownloadViewModel> downloadDict = new Dictionary<string, IWebViewDownloadViewModel>();

    private readonly IMainWindowStateViewModel mainWindowStateViewModel;
    private readonly Func<string, DownloadSource, long, IWebViewDownloadViewModel> webViewDownloadViewModelFactory;

    public WebViewDownloadsViewModel(
        Func<string, DownloadSource, long, IWebViewDownloadViewModel> webViewDownloadViewModelFactory,
        IMainWindowStateViewModel mainWindowStateViewModel)
    {
        this.webViewDownloadViewModelFactory = webViewDownloadViewModelFactory;
        this.mainWindowStateViewModel = mainWindowStateViewModel;
    }

    public void DownloadStarted(string filename, long fileSizeBytes)
    {
        // A repeated start for a tracked filename is ignored. The existing model keeps its
        // original size and source, and no second start notice is published.
        if (!IsDownloading(filename))
        {
            var viewModel = webViewDownloadViewModelFactory(filename, DetermineDownloadSource(), fileSizeBytes);
            downloadDict[filename] = viewModel;
        }
    }

    /// <summary>
    /// Reads the tab at call time, so switching tabs later does not change a download's recorded
    /// source.
    /// </summary>
    private DownloadSource DetermineDownloadSource() => mainWindowStateViewModel.SelectedTab switch
    {
        MainWindowTab.Translator => DownloadSource.TextTranslator,
        MainWindowTab.DocTrans => DownloadSource.DocTrans,
        _ => DownloadSource.Unspecified,
    };

    public void DownloadProgressed(string filename, int percentDone)
    {
        if (downloadDict.TryGetValue(filename, out var viewModel))
        {
            viewModel.PercentDone = percentDone;
        }
    }

    public bool IsDownloading(string filename) => downloadDict.ContainsKey(filename);

    public void DownloadFinished(string filename)
    {
        if (downloadDict.TryGetValue(filename, out var viewModel))
        {
            // The handler runs before removal, so its notifications and statistic are published
            // while the entry still exists.
            viewModel.OnFinished();
            downloadDict.Remove(filename);
        }
    }

    public void DownloadFailed(string filename)
    {
        if (downloadDict.TryGetValue(filename, out var viewModel))
        {
            viewModel.OnFailed();
            downloadDict.Remove(filename);
        }
    }
}
