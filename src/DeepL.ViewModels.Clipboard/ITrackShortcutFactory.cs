using DeepL.Utilities.Native;

namespace DeepL.ViewModels.Clipboard;

// Starts watching a shortcut in the way its keys need.
public interface ITrackShortcutFactory
{
    ITrackShortcut Create(ShortcutKey shortcutKey);
}
