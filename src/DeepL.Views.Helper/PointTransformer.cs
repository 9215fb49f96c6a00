/*
 * Converts device pixels into WPF units using the DPI of the current window, or else the main
 * window.
 */
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Views.Helper;

/// <summary>Converts device pixels into WPF's device-independent units, by the DPI of the app's current window.</summary>
internal sealed class PointTransformer(ICurrentActiveWindow currentActiveWindow, ILogger logger) : IPointTransformer, IContainerInstance
{
    public Point ToLogicPoint(Point devicePoint)
    {
        var window = currentActiveWindow.GetCurrentWindow() ?? currentActiveWindow.GetCurrentMainWindow();
        // With no window, or with one that has no presentation source yet, there is no DPI to use.
        if (window is null || PresentationSource.FromVisual(window)?.CompositionTarget is not { } target)
        {
            logger.Warning("[{Class}] No window to take the DPI from; keeping device pixels", nameof(PointTransformer));
            return devicePoint;
        }

        // TransformFromDevice divides by the DPI scale: at 150%, device (300, 150) becomes (200,
        // 100).
        return target.TransformFromDevice.Transform(devicePoint);
    }
}
