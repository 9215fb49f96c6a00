using System.Reactive;

namespace DeepL.Models.OptionsHandling;

// The shortcut keys themselves (ShortcutKey, DeepL.Utilities.Native) come with the native layer.
public interface IShortcutPreferencesHandling
{
    bool IsCustomTranslateTextKeyEnabled { get; set; }
    IObservable<Unit> ObserveCustomShortcutKeyChanges { get; }

    bool IsScreenCaptureEnabled { get; set; }
    IObservable<Unit> ObserveScreenCaptureChanges { get; }

    bool IsRewriteTextEnabled { get; set; }
    IObservable<Unit> ObserveRewriteTextChanges { get; }
}
