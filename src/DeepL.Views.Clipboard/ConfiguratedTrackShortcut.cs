/*
 * The constructor creates the hidden window, attaches a hook and then registers the hotkey. Each
 * matching WM_HOTKEY emits one Unit through ObserveShortcut. Dispose unregisters the hotkey first,
 * while the handle is still valid, then disposes the window and the subject.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Clipboard;

namespace DeepL.Views.Clipboard;

// A shortcut with modifier keys, registered as Windows hotkey of a message-only window: its hook fires on WM_HOTKEY.
internal sealed class ConfiguratedTrackShortcut : IConfiguratedKeyTrackShortcut
{
    private const int WmHotkey = 0x0312;
    /// <summary>
    /// The id given to RegisterHotKey, which the hook compares against wParam.
    /// </summary>
    private const int HotkeyId = 1;
    /// <summary>
    /// MOD_NOREPEAT keeps a held key from raising repeated hotkey messages.
    /// </summary>
    private const uint ModAlt = 0x1, ModControl = 0x2, ModShift = 0x4, ModWin = 0x8, ModNoRepeat = 0x4000;

    private readonly Subject<Unit> pressed = new();
    private readonly HwndSource hwndSource;

    public IObservable<Unit> ObserveShortcut => pressed.AsObservable();

    public ConfiguratedTrackShortcut(ShortcutKey shortcutKey)
    {
        // -3 is HWND_MESSAGE.
        hwndSource = new HwndSource(new HwndSourceParameters("DeepL shortcut") { ParentWindow = new IntPtr(-3) });
        hwndSource.AddHook((IntPtr _, int message, IntPtr wParam, IntPtr _, ref bool handled) =>
        {
            if (message == WmHotkey && wParam == HotkeyId)
            {
                handled = true;
                pressed.OnNext(Unit.Default);
            }

            return IntPtr.Zero;
        });

        // For example, Control plus Shift gives 0x4000 | 0x2 | 0x4 = 0x4006.
        var modifiers = ModNoRepeat
                        | (shortcutKey.UseAltKey ? ModAlt : 0)
                        | (shortcutKey.UseControlKey ? ModControl : 0)
                        | (shortcutKey.UseShiftKey ? ModShift : 0)
                        | (shortcutKey.UseWinKey ? ModWin : 0);
        // The key's numeric value is passed as the virtual-key code.
        RegisterHotKey(hwndSource.Handle, HotkeyId, modifiers, (uint)shortcutKey.KeyStroke.FirstKey);
    }

    public void Dispose()
    {
        UnregisterHotKey(hwndSource.Handle, HotkeyId);
        hwndSource.Dispose();
        pressed.Dispose();
    }

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
}
