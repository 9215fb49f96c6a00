using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DeepL.Views.Preferences.KeyboardShortcuts;

internal static class KeySetter
{
    private static readonly Key[] ignoredShortcutKeys = { Key.System, Key.RightShift, Key.LeftShift };

    /// <summary>
    /// Attempts to set the provided <see cref="KeyEventArgs"/> as a valid shortcut key. The action <see cref="applyAction"/> should
    /// take care of actually assigning this key within a shortcut preference control.
    /// </summary>
    /// <param name="e">The <see cref="KeyEventArgs"/> from a <see cref="UIElement.PreviewKeyDown"/> event.</param>
    /// <param name="applyAction">The action that is called when the key should be assigned into a shortcut preference control.</param>
    public static void SetKeyIfValid(KeyEventArgs e, Action<DeepL.Utilities.Native.Key> applyAction, FrameworkElement focusedElement)
    {
        // Escape cancels the capture. The event is marked handled and no key is applied.
        if (e.Key is Key.Escape) // Special: revert selection
        {
            e.Handled = true;
            ClearFocus(focusedElement);
            return;
        }

        if (ignoredShortcutKeys.Contains(e.Key))
        {
            // Stop some keys "interfering" with the KeyDown behavior - system keys, shift keys
            return;
        }

        var key = KeyInterop.VirtualKeyFromKey(e.Key);
        // VirtualKeyFromKey returns 0 for keys with no virtual-key code. Those are ignored and
        // focus stays, so another key can be pressed.
        if (key == 0)
        {
            return;
        }

        applyAction((DeepL.Utilities.Native.Key)key);
        ClearFocus(focusedElement);
    }

    private static void ClearFocus(FrameworkElement focusedElement)
    {
        // Set the focus to something else than the element/text box.
        focusedElement.Focus();
        // Clear the highlighting as well, if there is any.
        Keyboard.ClearFocus();
    }
}
