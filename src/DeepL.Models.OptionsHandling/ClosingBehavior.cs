namespace DeepL.Models.OptionsHandling;

// What closing the main window does. The preferences page and the close dialog name the same three choices differently.
public enum ClosingBehavior
{
    ShowDialog,
    KeepApplicationRunning,
    ShutDown,
    AskOnClose = ShowDialog,
    Hide = KeepApplicationRunning,
    Close = ShutDown,
}
