/*
 * Covers three shortcuts (custom translate, screen capture, rewrite), each with an on/off flag, a
 * key and a change stream. The streams carry only Unit, so subscribers must re-read the properties
 * after a signal.
 */
using System.Reactive;
using DeepL.Utilities.Native;

namespace DeepL.Models.OptionsHandling;

public interface IShortcutPreferencesHandling
{
    bool IsCustomTranslateTextKeyEnabled { get; set; }
    ShortcutKey TranslateTextCustomKey { get; set; }
    IObservable<Unit> ObserveCustomShortcutKeyChanges { get; }

    bool IsScreenCaptureEnabled { get; set; }
    ShortcutKey ScreenCaptureKey { get; set; }
    IObservable<Unit> ObserveScreenCaptureChanges { get; }

    bool IsRewriteTextEnabled { get; set; }
    ShortcutKey RewriteTextKey { get; set; }
    bool IsDefaultRewriteShortcut { get; }
    IObservable<Unit> ObserveRewriteTextChanges { get; }
}
