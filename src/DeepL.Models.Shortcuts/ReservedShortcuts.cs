using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Native;
using System.Collections.Generic;

namespace DeepL.Models.Shortcuts;

/// <summary>
/// Provides access to keyboard shortcuts that are reserved by the OS or by the app itself.
/// </summary>
public interface IReservedShortcuts
{
    /// <summary>
    /// Checks if the provided shortcut key is reserved.
    /// </summary>
    /// <param name="shortcutKey">The shortcut key to check.</param>
    /// <returns>True if the shortcut key is reserved; otherwise false.</returns>
    bool IsReservedShortcut(ShortcutKey shortcutKey);
}

/// <summary>
/// Implementation of reserved shortcuts.
/// </summary>
public class ReservedShortcuts : IReservedShortcuts, IContainerInstance
{
    /// <summary>
    /// Each entry is one key and modifier combination. Ctrl variants and bare keys are listed
    /// separately, so any other combination needs its own entry.
    /// </summary>
    private readonly List<ShortcutKey> systemShortcuts = new()
    {
        new ShortcutKey(Key.C, ctrl: true),  // Ctrl + C
        new ShortcutKey(Key.V, ctrl: true), // Ctrl + V
        new ShortcutKey(Key.X, ctrl: true), // Ctrl + X
        new ShortcutKey(Key.C), // C
        new ShortcutKey(Key.V), // V
        new ShortcutKey(Key.D), // D
    };

    /// <summary>
    /// Checks if the provided shortcut key is reserved.
    /// </summary>
    /// <param name="shortcutKey">The shortcut key.</param>
    /// <returns>True if the shortcut key is reserved; otherwise false.</returns>
    public bool IsReservedShortcut(ShortcutKey shortcutKey)
    {
        // Contains relies on ShortcutKey's equality, so a match is only as exact as that
        // comparison. The list is scanned linearly on every check.
        return systemShortcuts.Contains(shortcutKey);
    }
}
