/*
 * Records a download with its source, file name, size and outcome, and derives the base view kind
 * from the source.
 */
namespace DeepL.Models.Statistics.Domain;

public class DownloadStatistic : ViewTrackingStatistic
{
    public enum DownloadSource
    {
        Unspecified,
        TextTranslator,
        DocTrans
    }

    /// <summary>
    /// Static because it runs inside the base constructor call, before the instance exists.
    /// TextTranslator maps to Translator, DocTrans maps to DocTrans, and Unspecified or any other
    /// value maps to Unspecified.
    /// </summary>
    private static ViewOpenedKind Map(DownloadSource source) => source switch
    {
        DownloadSource.TextTranslator => ViewOpenedKind.Translator,
        DownloadSource.DocTrans => ViewOpenedKind.DocTrans,
        _ => ViewOpenedKind.Unspecified
    };

    public DownloadSource Source { get; }
    public string Filename { get; }
    public long FileSizeInBytes { get; }
    public bool IsSuccess { get; }

    public DownloadStatistic(DownloadSource downloadSource, string filename, long sizeInBytes, bool isSuccess) : base(Map(downloadSource))
    {
        Source = downloadSource;
        Filename = filename;
        FileSizeInBytes = sizeInBytes;
        IsSuccess = isSuccess;
    }
}
