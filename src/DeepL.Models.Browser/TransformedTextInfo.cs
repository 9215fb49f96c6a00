/*
 * Holds a transformed text with the culture of its language, plus how it was triggered and how
 * much of the source was selected; both default to Unspecified.
 */
using System.Globalization;

namespace DeepL.Models.Browser;

public class TransformedTextInfo
{
    public enum Trigger
    {
        Unspecified,
        Click,
        Shortcut,
        Revert,
        Regenerate,
        Other,
    }

    public enum Selection
    {
        Unspecified,
        Full,
        Partial,
        /// <summary>
        /// All is an alias with the same value as Full, so the two compare equal.
        /// </summary>
        All = Full
    }

    public CultureInfo TextLanguage { get; }
    public string Text { get; }
    public Trigger TextTrigger { get; }
    public Selection TextSelection { get; }

    public TransformedTextInfo(string text, CultureInfo textLanguage, Trigger trigger = Trigger.Unspecified,
        Selection selection = Selection.Unspecified)
    {
        Text = text;
        TextLanguage = textLanguage;
        TextSelection = selection;
        TextTrigger = trigger;
    }
}
