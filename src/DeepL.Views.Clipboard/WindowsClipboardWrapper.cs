/*
 * Reads the current clipboard into a map from content type to data, and writes plain text to it.
 * Reading tries the file list, then plain text, then RTF and then HTML. Each format is checked for
 * presence and read inside its own try block, so the result holds only the formats that were
 * present and readable.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DeepL.Models.Browser;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Clipboard;

namespace DeepL.Views.Clipboard;

// The Windows clipboard (WPF's Clipboard, on the UI thread). A format that cannot be read is left out and logged.
internal sealed class WindowsClipboardWrapper : IWindowsClipboardReader, IWindowsClipboardWriter, IContainerInstance
{
    private readonly ILogger logger;

    public WindowsClipboardWrapper(ILogger logger)
    {
        this.logger = logger;
    }

    public ClipboardContents GetWindowsClipboardContents()
    {
        var contentData = new Dictionary<ClipboardContentType, object>();
        // Each format has its own guarded read. If reading RTF throws, the warning is logged and
        // any plain text, file names or HTML found still end up in the contents.
        Read(ClipboardContentType.Filenames, () => System.Windows.Clipboard.ContainsFileDropList()
            ? System.Windows.Clipboard.GetFileDropList().Cast<string>().ToArray()
            : null);
        Read(ClipboardContentType.PlainText, () => System.Windows.Clipboard.ContainsText(TextDataFormat.UnicodeText)
            ? System.Windows.Clipboard.GetText(TextDataFormat.UnicodeText)
            : null);
        Read(ClipboardContentType.RichTextFormat, () => System.Windows.Clipboard.ContainsText(TextDataFormat.Rtf)
            ? System.Windows.Clipboard.GetText(TextDataFormat.Rtf)
            : null);
        Read(ClipboardContentType.Html, () => System.Windows.Clipboard.ContainsText(TextDataFormat.Html)
            ? System.Windows.Clipboard.GetText(TextDataFormat.Html)
            : null);
        return new ClipboardContents(contentData);

        // A null from the reader means the format is absent, and it gets no entry. Each type is
        // written once per call, so the indexer never overwrites.
        void Read(ClipboardContentType type, Func<object?> read)
        {
            try
            {
                if (read() is { } content)
                {
                    contentData[type] = content;
                }
            }
            catch (Exception e)
            {
                logger.Warning("Could not read {Type} from the clipboard: {Exception}", type, e);
            }
        }
    }

    /// <summary>
    /// SetText replaces the whole clipboard content with this one Unicode text, dropping any other
    /// formats that were there.
    /// </summary>
    public void SetWindowsClipboardContents(string text) => System.Windows.Clipboard.SetText(text, TextDataFormat.UnicodeText);
}
