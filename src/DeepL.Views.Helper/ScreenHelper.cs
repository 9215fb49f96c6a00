using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace DeepL.Views.Helper;

public static class ScreenHelper
{
    /// <summary>Moves the window so that it lies completely in the working area of the monitor it is on.</summary>
    public static void ShiftWindowOntoNativeScreen(Window window)
    {
        var area = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(window).Handle).WorkingArea;
        var toLogic = PresentationSource.FromVisual(window)?.CompositionTarget?.TransformFromDevice ?? Matrix.Identity;
        var topLeft = toLogic.Transform(new Point(area.Left, area.Top));
        var bottomRight = toLogic.Transform(new Point(area.Right, area.Bottom));

        window.Left = Math.Max(topLeft.X, Math.Min(window.Left, bottomRight.X - window.ActualWidth));
        window.Top = Math.Max(topLeft.Y, Math.Min(window.Top, bottomRight.Y - window.ActualHeight));
    }
}
