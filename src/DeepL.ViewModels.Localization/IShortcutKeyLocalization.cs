/*
 * Provides display texts for the translate, rewrite and screen capture shortcuts.
 */
namespace DeepL.ViewModels.Localization;

public interface IShortcutKeyLocalization
{
    string TranslateShortcutText { get; }

    string RewriteShortcutText { get; }

    string ScreenCaptureShortcutText { get; }
}
