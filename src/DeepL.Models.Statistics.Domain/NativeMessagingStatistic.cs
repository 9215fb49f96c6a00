/*
 * Records a message received from a browser, with the message action, the browser and its version.
 * It derives from Statistic directly, so no view kind is attached.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class NativeMessageReceivedStatistic(NativeMessageReceivedStatistic.Action messageAction, string browserVersion, NativeMessageReceivedStatistic.Browser sourceBrowser) : Statistic()
{
    public enum Action
    {
        Unspecified,
        Handshake,
        Translate,
    }

    public enum Browser
    {
        Unspecified,
        Chrome,
        Edge,
        Firefox,
        Brave,
        Opera,
    }

    public Action MessageAction { get; } = messageAction;
    /// <summary>
    /// Stored as given, without parsing or validation.
    /// </summary>
    public string BrowserVersion { get; } = browserVersion;
    public Browser SourceBrowser { get; } = sourceBrowser;
}
