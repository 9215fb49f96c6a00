/*
 * Turns the shortcut preferences into readable, localized key combination texts for the translate,
 * rewrite and screen capture actions. Each text is recomputed on every property read, so it
 * reflects the current preferences and the current language texts. A disabled shortcut yields an
 * empty string. The extension method joins the enabled modifier names and the converted key stroke
 * with " + " separators.
 */
using System.Text;
using DeepL.Models.OptionsHandling;
using DeepL.NativeApps.Windows.Texts;
using DeepL.Utilities.DI;
using DeepL.Utilities.Native;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Localization;

internal sealed class ShortcutKeyLocalization(
    IShortcutPreferencesHandling shortcutPreferencesHandling,
    IShortcutStatusChanger shortcutStatusChanger,
    ICurrentTextsViewModel currentTextsViewModel) : IShortcutKeyLocalization, IContainerInstance
{
    /// <summary>
    /// These are computed properties with no cache, so any preference change is visible on the next
    /// read.
    /// </summary>
    public string TranslateShortcutText => DetermineTranslateShortcutText();
    public string RewriteShortcutText => DetermineRewriteShortcutText();
    public string ScreenCaptureShortcutText => DetermineScreenCaptureShortcutText();

    private string DetermineTranslateShortcutText()
    {
        // Without a custom key, the built-in combination is the localized Ctrl text followed by "
        // + C + C". It is shown only while the global shortcut is enabled.
        if (!shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled)
        {
            return shortcutStatusChanger.IsShortcutEnabled ? currentTextsViewModel.CurrentTexts.key_ctrl + " + C + C" : string.Empty;
        }

        return shortcutPreferencesHandling.TranslateTextCustomKey.ToHumanReadableString(currentTextsViewModel);
    }

    private string DetermineRewriteShortcutText()
    {
        if (!shortcutPreferencesHandling.IsRewriteTextEnabled)
        {
            return string.Empty;
        }

        return shortcutPreferencesHandling.RewriteTextKey.ToHumanReadableString(currentTextsViewModel);
    }

    private string DetermineScreenCaptureShortcutText()
    {
        return shortcutPreferencesHandling.IsScreenCaptureEnabled
            ? shortcutPreferencesHandling.ScreenCaptureKey.ToHumanReadableString(currentTextsViewModel)
            : string.Empty;
    }
}

public static class ShortcutKeyLocalizationExtensions
{
    /// <summary>
    /// Modifiers are appended in a fixed order: Ctrl, Shift, Alt, Win, then the key stroke. For
    /// example, Control and Shift with a converted key "T" give the key_ctrl text, " + ", the
    /// key_shift text, " + T".
    /// </summary>
    public static string ToHumanReadableString(this ShortcutKey key, ICurrentTextsViewModel texts)
    {
        var stringBuilder = new StringBuilder();

        if (key.UseControlKey)
        {
            AppendWithOptionalPlus(stringBuilder, texts.CurrentTexts.key_ctrl);
        }

        if (key.UseShiftKey)
        {
            AppendWithOptionalPlus(stringBuilder, texts.CurrentTexts.key_shift);
        }

        if (key.UseAltKey)
        {
            AppendWithOptionalPlus(stringBuilder, texts.CurrentTexts.key_alt);
        }

        if (key.UseWinKey)
        {
            AppendWithOptionalPlus(stringBuilder, texts.CurrentTexts.key_win);
        }

        // A key stroke that the converter cannot map becomes an empty string here.
        AppendWithOptionalPlus(stringBuilder, HotkeyShortcutConverter.Convert(key.KeyStroke) ?? string.Empty);

        return stringBuilder.ToString();
    }

    /// <summary>
    /// The separator is added only once something is already in the builder, so the first part has
    /// no leading " + ".
    /// </summary>
    private static void AppendWithOptionalPlus(StringBuilder sb, string appendedText)
    {
        if (sb.Length > 0)
        {
            sb.Append(" + ");
        }

        sb.Append(appendedText);
    }
}
