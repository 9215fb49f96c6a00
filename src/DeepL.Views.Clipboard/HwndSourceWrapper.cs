/*
 * Hooks a hidden window into Windows clipboard notifications and runs the given action on every
 * clipboard change. The constructor creates the window, adds a message hook and registers the
 * window as a clipboard listener, in that order. The action runs on the window's thread. Dispose
 * unregisters the window and then destroys it.
 */
using System.Runtime.InteropServices;
using System.Windows.Interop;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Clipboard;

namespace DeepL.Views.Clipboard;

// A message-only window registered as clipboard format listener: its hook calls the action on every clipboard change.
internal sealed class HwndSourceWrapper : IHwndSourceWrapper
{
    private const int WmClipboardUpdate = 0x031D;
    private static readonly IntPtr HwndMessage = new(-3);

    private readonly HwndSource hwndSource;

    public HwndSourceWrapper(Action onClipboardUpdate, ILogger logger)
    {
        hwndSource = new HwndSource(new HwndSourceParameters("DeepL clipboard listener") { ParentWindow = HwndMessage });
        hwndSource.AddHook((IntPtr _, int message, IntPtr _, IntPtr _, ref bool _) =>
        {
            // Every other message passes through untouched.
            if (message == WmClipboardUpdate)
            {
                onClipboardUpdate();
            }

            // Handled stays false, so even the clipboard message still goes on to default
            // processing after the action.
            return IntPtr.Zero;
        });

        // A failed registration is only logged, and the action then never runs; SetLastError on
        // the import is what lets GetLastWin32Error report the cause.
        if (!AddClipboardFormatListener(hwndSource.Handle))
        {
            logger.Warning("Could not listen to clipboard changes (error {Error})", Marshal.GetLastWin32Error());
        }
    }

    public void Dispose()
    {
        // Unregistering needs the handle, so it must happen before the source is disposed.
        RemoveClipboardFormatListener(hwndSource.Handle);
        hwndSource.Dispose();
    }

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool AddClipboardFormatListener(IntPtr hwnd);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool RemoveClipboardFormatListener(IntPtr hwnd);
}
