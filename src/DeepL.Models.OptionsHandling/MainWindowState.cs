namespace DeepL.Models.OptionsHandling;

// The state the main window was left in, kept with its position.
public enum MainWindowState
{
    Normal,
    Minimized,
    Maximized,
}
