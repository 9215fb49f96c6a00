using DeepL.Models.Browser;

namespace DeepL.ViewModels.Clipboard;

// The contents of the Windows clipboard (text, files, rich text, HTML).
public interface IWindowsClipboardReader
{
    ClipboardContents GetWindowsClipboardContents();
}
