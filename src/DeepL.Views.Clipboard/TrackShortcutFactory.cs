/*
 * Chooses which kind of global shortcut tracker to build for a configured shortcut key. The
 * factories come from the container, so each Create call gets a new tracker.
 */
using System.Windows.Forms;
using DeepL.Utilities.DI;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Clipboard;

namespace DeepL.Views.Clipboard;

internal sealed class TrackShortcutFactory : ITrackShortcutFactory, IContainerInstance
{
    private readonly Func<IDefaultTrackShortcut> defaultTrackShortcutFactory;
    private readonly Func<Keys, IModifierLessSingleKeyTrackShortcut> modifierLessSingleKeyTrackShortcutFactory;
    private readonly Func<ShortcutKey, IConfiguratedKeyTrackShortcut> configuratedKeyTrackShortcutFactory;

    public TrackShortcutFactory(
        Func<IDefaultTrackShortcut> defaultTrackShortcutFactory,
        Func<Keys, IModifierLessSingleKeyTrackShortcut> modifierLessSingleKeyTrackShortcutFactory,
        Func<ShortcutKey, IConfiguratedKeyTrackShortcut> configuratedKeyTrackShortcutFactory)
    {
        this.defaultTrackShortcutFactory = defaultTrackShortcutFactory;
        this.modifierLessSingleKeyTrackShortcutFactory = modifierLessSingleKeyTrackShortcutFactory;
        this.configuratedKeyTrackShortcutFactory = configuratedKeyTrackShortcutFactory;
    }

    /// <summary>
    /// Cases are tried in order. The default text shortcut gets the double Ctrl+C tracker. Any
    /// other key with a modifier gets the configured-key tracker. A bare key gets the single-key
    /// tracker, whose first key stroke is cast straight to Windows Forms Keys, so both must use the
    /// same numeric values.
    /// </summary>
    public ITrackShortcut Create(ShortcutKey shortcutKey) =>
        shortcutKey == ShortcutKey.DefaultTextShortcutKey ? defaultTrackShortcutFactory()
        : shortcutKey.HasModifier ? configuratedKeyTrackShortcutFactory(shortcutKey)
        : modifierLessSingleKeyTrackShortcutFactory((Keys)shortcutKey.KeyStroke.FirstKey);
}
