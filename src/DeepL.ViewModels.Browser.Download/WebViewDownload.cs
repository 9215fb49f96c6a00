/*
 * Contracts for tracking browser-view file downloads by filename: a collection-level tracker
 * receives start, progress, finish and failure calls, and each tracked download exposes its
 * metadata, progress percentage and completion handlers.
 */
namespace DeepL.ViewModels.Browser.Download;

public enum DownloadSource
{
    Unspecified,
    TextTranslator,
    DocTrans
}

public interface IWebViewDownloadsViewModel
{
    void DownloadStarted(string filename, long fileSizeBytes);
    void DownloadProgressed(string filename, int percentDone);
    void DownloadFinished(string filename);
    void DownloadFailed(string filename);
    bool IsDownloading(string filename);
}

public interface IWebViewDownloadViewModel
{
    string Filename { get; }
    DownloadSource DownloadSource { get; }
    long FileSizeBytes { get; }

    int PercentDone { get; set; }

    void OnFinished();
    void OnFailed();
}
