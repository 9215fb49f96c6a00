using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Subjects;
using DeepL.Models.Browser;
using DeepL.Utilities.Native;
using DeepL.Utilities.Program;
using DeepL.ViewModels.Clipboard;

namespace DeepL.Tests.ViewModels.Clipboard;

// The Windows desktop behind the Win32 calls (INativeMethods), the clipboard wrapper and the clipboard listener window:
// one other program in the foreground (this test process) with a selection, which the copy key copies and the paste
// key replaces.
internal sealed class FakeDesktop : INativeMethods, IWindowsClipboardReader, IWindowsClipboardWriter, IProgram
{
    /// <summary>
    /// Handle of the other program's window, which is also the initial foreground window.
    /// </summary>
    public const nint SourceWindow = 4711;

    private Action? clipboardChanged;

    public ClipboardContents? Selection { get; set; }
    public ClipboardContents Clipboard { get; private set; } = ClipboardContents.Empty;
    public nint ForegroundWindow { get; set; } = SourceWindow;
    public List<string> Pasted { get; } = [];

    // What the container's Func<Action, IHwndSourceWrapper> makes: a window that reports clipboard changes.
    public IHwndSourceWrapper ListenToClipboard(Action onClipboardChanged)
    {
        // Only the most recent listener is kept.
        clipboardChanged = onClipboardChanged;
        return new ClipboardListener();
    }

    public nint GetForegroundWindow() => ForegroundWindow;
    /// <summary>
    /// Every window reports this test process's id, so blacklisting Environment.ProcessId blocks
    /// the source window.
    /// </summary>
    public int GetWindowProcessId(nint windowHandle) => Environment.ProcessId;

    public bool SetForegroundWindow(nint windowHandle)
    {
        ForegroundWindow = windowHandle;
        return true;
    }

    /// <summary>
    /// The selection becomes what was pasted, so a later copy reads the pasted text.
    /// </summary>
    public void SendPasteKey()
    {
        Pasted.Add(Clipboard.Text);
        Selection = Clipboard;
    }

    /// <summary>
    /// With nothing selected, the clipboard stays unchanged and no change is reported.
    /// </summary>
    public void SendCopyKey()
    {
        if (Selection is { } selection)
        {
            SetClipboard(selection);
        }
    }

    public void DeactivateModifierKeys()
    {
    }

    public void LoadLibraryFile(string filePath) => throw new NotSupportedException();
    public bool VerifyEmbeddedSignature(string filePath) => false;

    public ClipboardContents GetWindowsClipboardContents() => Clipboard;
    public void SetWindowsClipboardContents(string text) => SetClipboard(ClipboardContents.WithText(text));

    /// <summary>
    /// Every write notifies the listener, because the shortcut's text fetch waits for that
    /// notification.
    /// </summary>
    private void SetClipboard(ClipboardContents contents)
    {
        Clipboard = contents;
        clipboardChanged?.Invoke();
    }

    // The DeepL app itself is another process.
    public event Action? Exit;
    public string ApplicationInstanceId => "test-instance";
    /// <summary>
    /// 0 differs from Environment.ProcessId, so the app never counts as the foreground program.
    /// </summary>
    public int ProcessId => 0;

    private sealed class ClipboardListener : IHwndSourceWrapper
    {
        public void Dispose()
        {
        }
    }
}

// The hotkeys behind the track-shortcut classes (window message hook, keyboard hook): Press fires a watched shortcut.
internal sealed class FakeShortcuts : ITrackShortcutFactory
{
    private readonly Dictionary<ShortcutKey, Subject<Unit>> pressed = [];

    public ITrackShortcut Create(ShortcutKey shortcutKey)
    {
        var subject = new Subject<Unit>();
        // A second Create for the same key replaces the earlier subject, and only the newest
        // tracker then hears presses.
        pressed[shortcutKey] = subject;
        return new Tracked(subject);
    }

    /// <summary>
    /// Throws KeyNotFoundException for a key that no listener has created a tracker for.
    /// </summary>
    public void Press(ShortcutKey shortcutKey) => pressed[shortcutKey].OnNext(Unit.Default);

    private sealed class Tracked(IObservable<Unit> presses) : ITrackShortcut
    {
        public IObservable<Unit> ObserveShortcut => presses;

        public void Dispose()
        {
        }
    }
}
