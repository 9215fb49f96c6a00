/*
 * Turns a key stroke into display text and uses that text to decide whether the stroke is allowed.
 * A key gets text from fixed enum ranges or from the lookup table, and a two-key stroke joins both
 * texts with " + ".
 */
namespace DeepL.Utilities.Native;

// The text a shortcut's key stroke is shown with ("C", "F5", "C + C"). Keys a shortcut cannot use (modifiers,
// Escape, lock keys, unknown codes) have none: their stroke is not valid.
public static class HotkeyShortcutConverter
{
    /// <summary>
    /// Covers keys outside the letter, digit, numpad-digit and function-key ranges. A key found
    /// neither here nor in those ranges has no text.
    /// </summary>
    private static readonly IReadOnlyDictionary<Key, string> KeyTexts = new Dictionary<Key, string>
    {
        [Key.Back] = "Backspace",
        [Key.Tab] = "Tab",
        [Key.Return] = "Enter",
        [Key.Pause] = "Pause",
        [Key.Space] = "Space",
        [Key.PageUp] = "Page Up",
        [Key.PageDown] = "Page Down",
        [Key.End] = "End",
        [Key.Home] = "Home",
        [Key.Left] = "Left",
        [Key.Up] = "Up",
        [Key.Right] = "Right",
        [Key.Down] = "Down",
        [Key.PrintScreen] = "Print",
        [Key.Insert] = "Insert",
        [Key.Delete] = "Delete",
        [Key.Multiply] = "Num *",
        [Key.Add] = "Num +",
        [Key.Subtract] = "Num -",
        [Key.Decimal] = "Num .",
        [Key.Divide] = "Num /",
        [Key.OemSemicolon] = ";",
        [Key.OemPlus] = "=",
        [Key.OemComma] = ",",
        [Key.OemMinus] = "-",
        [Key.OemPeriod] = ".",
        [Key.OemQuestion] = "/",
        [Key.OemTilde] = "`",
        [Key.OemOpenBrackets] = "[",
        [Key.OemPipe] = "\\",
        [Key.OemCloseBrackets] = "]",
        [Key.OemQuotes] = "'",
        [Key.OemBackslash] = "<",
    };

    public static string? Convert(KeysStroke keysStroke)
    {
        var firstKeyText = Convert(keysStroke.FirstKey);
        // A first key without text makes the whole stroke invalid. Key.None as the second key
        // means a single-key stroke.
        if (firstKeyText is null || keysStroke.SecondKey == Key.None)
        {
            return firstKeyText;
        }

        var secondKeyText = Convert(keysStroke.SecondKey);
        // Both keys need text: C then Z gives "C + Z", while C then Escape gives null.
        return secondKeyText is null ? null : firstKeyText + " + " + secondKeyText;
    }

    public static bool IsValid(KeysStroke keysStroke) => Convert(keysStroke) is not null;

    /// <summary>
    /// Letters and function keys use the enum name ("A", "F5"). Digit keys give their offset from
    /// D0, so D7 gives "7", and NumPad3 gives "Num 3". Any other key comes from KeyTexts or is
    /// null.
    /// </summary>
    private static string? Convert(Key key) =>
        key switch
        {
            >= Key.A and <= Key.Z => key.ToString(),
            >= Key.D0 and <= Key.D9 => (key - Key.D0).ToString(),
            >= Key.NumPad0 and <= Key.NumPad9 => "Num " + (key - Key.NumPad0),
            >= Key.F1 and <= Key.F24 => key.ToString(),
            _ => KeyTexts.GetValueOrDefault(key),
        };
}
