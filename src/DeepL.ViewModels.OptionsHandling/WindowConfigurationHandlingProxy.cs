/*
 * Forwards the main window's stored position, size and state to the wrapped window configuration
 * handler and adds nothing of its own. It implements the same interface it wraps, so reads and the
 * SetPosition write pass straight through.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.OptionsHandling;

// The main window's stored position for the views, passed on to the settings file.
internal sealed class WindowConfigurationHandlingProxy(IWindowConfigurationHandling windowConfigurationHandling)
    : IWindowConfigurationHandling, ITransient
{
    /// <summary>
    /// Each coordinate is nullable, and a null from the wrapped handler is passed on unchanged with
    /// no default substituted.
    /// </summary>
    public double? WindowLeft => windowConfigurationHandling.WindowLeft;
    public double? WindowTop => windowConfigurationHandling.WindowTop;
    public double? WindowWidth => windowConfigurationHandling.WindowWidth;
    public double? WindowHeight => windowConfigurationHandling.WindowHeight;
    public MainWindowState LastWindowState => windowConfigurationHandling.LastWindowState;

    public void SetPosition(MainWindowState windowState, double left, double top, double width, double height) =>
        windowConfigurationHandling.SetPosition(windowState, left, top, width, height);
}
