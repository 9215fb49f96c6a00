using Newtonsoft.Json;

namespace DeepL.Utilities.Native;

// A keyboard shortcut: its key stroke and the modifier keys held with it. Stored as is in the user's settings.
public sealed record ShortcutKey
{
    // Ctrl + C C
    public static ShortcutKey DefaultTextShortcutKey { get; } = new(KeysStroke.DefaultTextKeysStroke, ctrl: true);

    // What the custom translate shortcut holds while the default one is used
    public static ShortcutKey DefaultCustomTextShortcutKey { get; } = new(KeysStroke.DefaultTextKeysStroke, ctrl: true);

    public static ShortcutKey DefaultRewriteTextShortcutKey { get; } = new(Key.W, ctrl: true, win: true);

    public static ShortcutKey DefaultScreenCaptureShortcutKey { get; } = new(Key.S, ctrl: true, win: true);

    public ShortcutKey(KeysStroke key, bool ctrl = false, bool alt = false, bool shift = false, bool win = false)
    {
        KeyStroke = key;
        UseControlKey = ctrl;
        UseAltKey = alt;
        UseShiftKey = shift;
        UseWinKey = win;
    }

    public KeysStroke KeyStroke { get; init; }
    public bool UseControlKey { get; init; }
    public bool UseAltKey { get; init; }
    public bool UseShiftKey { get; init; }
    public bool UseWinKey { get; init; }

    [JsonIgnore]
    public bool HasModifier => UseControlKey || UseAltKey || UseShiftKey || UseWinKey;
}
