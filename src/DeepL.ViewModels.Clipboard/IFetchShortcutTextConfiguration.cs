namespace DeepL.ViewModels.Clipboard;

public interface IFetchShortcutTextConfiguration
{
    // How long to wait for the clipboard to change after the copy key was sent into the foreground program
    TimeSpan CopyTimeout { get; }
}
