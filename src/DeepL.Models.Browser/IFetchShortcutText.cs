/*
 * Defines a disposable source of shortcut-triggered text captures and the types it emits. Each
 * ShortcutText carries the source process id, the active window handle and the captured clipboard
 * contents. The clipboard variant adds a sequence number, while the quick-translate and
 * quick-write variants wrap a plain string via ClipboardContents.WithText.
 */
using System;

namespace DeepL.Models.Browser;

public interface IFetchShortcutText : IDisposable
{
    IObservable<ShortcutText> ObserveClipboardTexts { get; }
}

public abstract class ShortcutText
{
    /// <summary>
    /// Window that was active when the shortcut fired; TextPaster later brings it to the foreground
    /// as the paste target.
    /// </summary>
    public nint ActiveWindowHandle { get; }

    public int SourceProcessId { get; }

    public ClipboardContents ClipboardContent { get; }

    protected ShortcutText(int sourceProcessId, nint activeWindowHandle, ClipboardContents content)
    {
        ClipboardContent = content;
        SourceProcessId = sourceProcessId;
        ActiveWindowHandle = activeWindowHandle;
    }
}

public class ClipboardShortcutText : ShortcutText
{
    public int SequenceNumber { get; }

    public ClipboardShortcutText(int sourceProcessId, nint activeWindowHandle, int sequenceNumber,
        ClipboardContents content) : base(sourceProcessId, activeWindowHandle, content)
    {
        SequenceNumber = sequenceNumber;
    }
}

public class QuickTranslateShortcutText(int sourceProcessId, nint activeWindowHandle, string text)
    : ShortcutText(sourceProcessId, activeWindowHandle, ClipboardContents.WithText(text));

public class QuickWriteShortcutText(int sourceProcessId, nint activeWindowHandle, string text)
    : ShortcutText(sourceProcessId, activeWindowHandle, ClipboardContents.WithText(text));
