/*
 * Puts a text onto the Windows clipboard.
 */
namespace DeepL.ViewModels.Clipboard;

public interface IWindowsClipboardWriter
{
    void SetWindowsClipboardContents(string text);
}
