using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;

namespace DeepL.Views.Helper;

/// <summary>
/// Guards a window with a custom chrome against WM_NCHITTEST messages whose position does not fit into 32 bits
/// (WPF's chrome handling throws an OverflowException for them on some multi-monitor set-ups): such a message is
/// marked handled before WPF sees it.
/// </summary>
public static class WindowChromeHelper
{
    private const int wmNcHitTest = 0x0084;
    private static readonly ConditionalWeakTable<Window, HwndSourceHook> hooks = new();

    public static void HookWmNChitTest(Window window)
    {
        if (HwndSource.FromHwnd(new WindowInteropHelper(window).Handle) is not { } source)
        {
            return;
        }

        HwndSourceHook hook = HandleNcHitTest;
        hooks.AddOrUpdate(window, hook);
        source.AddHook(hook);
    }

    public static void UnHookWmNChitTest(Window window)
    {
        if (hooks.TryGetValue(window, out var hook) &&
            HwndSource.FromHwnd(new WindowInteropHelper(window).Handle) is { } source)
        {
            source.RemoveHook(hook);
        }

        hooks.Remove(window);
    }

    private static IntPtr HandleNcHitTest(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        if (msg == wmNcHitTest)
        {
            var value = lParam.ToInt64();
            if (value is > int.MaxValue or < int.MinValue)
            {
                handled = true;
            }
        }

        return IntPtr.Zero;
    }
}
