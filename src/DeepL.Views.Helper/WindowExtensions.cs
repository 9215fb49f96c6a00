using System.Reactive.Disposables;
using System.Windows;

namespace DeepL.Views.Helper;

public static class WindowExtensions
{
    /// <summary>Closes the window unless it is already closing (closing it then throws).</summary>
    public static void TryClose(this Window window)
    {
        try
        {
            window.Close();
        }
        catch (InvalidOperationException)
        {
            // the window is already closing
        }
    }

    /// <summary>Runs <paramref name="onClose" /> once, when the window has closed.</summary>
    public static void SubscribeOnWindowClose(this Window window, Action<EventArgs> onClose)
    {
        EventHandler? onClosed = null;
        onClosed = (_, e) =>
        {
            window.Closed -= onClosed;
            onClose(e);
        };
        window.Closed += onClosed;
    }

    /// <summary>Moves the window so that it lies completely on the virtual screen (all monitors).</summary>
    public static void ShiftWindowOntoVirtualScreen(this Window window)
    {
        var left = SystemParameters.VirtualScreenLeft;
        var top = SystemParameters.VirtualScreenTop;
        var right = left + SystemParameters.VirtualScreenWidth;
        var bottom = top + SystemParameters.VirtualScreenHeight;

        window.Left = Math.Max(left, Math.Min(window.Left, right - window.ActualWidth));
        window.Top = Math.Max(top, Math.Min(window.Top, bottom - window.ActualHeight));
    }

    /// <summary>
    /// Keeps the window below <paramref name="parentWindow" /> (left edges aligned), moved by the spacings, while the
    /// parent moves or resizes; disposing stops following.
    /// </summary>
    public static IDisposable FollowBelowWindow(this Window window, Window parentWindow, double horizontalSpacing, double verticalSpacing)
    {
        void Follow(object? sender, EventArgs e)
        {
            window.Left = parentWindow.Left + horizontalSpacing;
            window.Top = parentWindow.Top + parentWindow.ActualHeight + verticalSpacing;
        }

        Follow(null, EventArgs.Empty);
        parentWindow.LocationChanged += Follow;
        parentWindow.SizeChanged += Follow;
        return Disposable.Create(() =>
        {
            parentWindow.LocationChanged -= Follow;
            parentWindow.SizeChanged -= Follow;
        });
    }
}
