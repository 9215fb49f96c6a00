/*
 * Reads the main window's last placement and state from the stored options and writes them back
 * together; the four position values are nullable.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

internal sealed class WindowConfigurationHandling(IRepository<Options> repository) : IWindowConfigurationHandling, ITransient
{
    public double? WindowLeft => repository.Entity.WindowLeft;
    public double? WindowTop => repository.Entity.WindowTop;
    public double? WindowWidth => repository.Entity.WindowWidth;
    public double? WindowHeight => repository.Entity.WindowHeight;
    public MainWindowState LastWindowState => repository.Entity.LastWindowState;

    public void SetPosition(MainWindowState windowState, double left, double top, double width, double height)
    {
        var options = repository.Entity;
        options.LastWindowState = windowState;
        options.WindowLeft = left;
        options.WindowTop = top;
        options.WindowWidth = width;
        options.WindowHeight = height;
        // All five values are assigned before one single save, so they are stored together.
        repository.Save();
    }
}
