using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace DeepL.Views.Helper;

/// <summary>Fills a text block from a text with numbered placeholders (<c>{0}</c>, <c>{1}</c>, ...), each replaced by an inline.</summary>
public static class TextBlockHelper
{
    private static readonly Regex placeholder = new(@"\{(\d+)\}");

    // The Write tab's view calls it on the text, with a command parameter
    public static Hyperlink CreateHyperlinkInline(this string text, ICommand command, object? commandParameter = null) =>
        new(new Run(text)) { Command = command, CommandParameter = commandParameter };

    public static void ReplacePlaceholderWithInline(this TextBlock textBlock, string text, params Inline[] inlines)
    {
        textBlock.Inlines.Clear();
        var position = 0;
        foreach (Match match in placeholder.Matches(text))
        {
            textBlock.Inlines.Add(new Run(text[position..match.Index]));
            var index = int.Parse(match.Groups[1].Value);
            textBlock.Inlines.Add(index < inlines.Length ? inlines[index] : new Run(match.Value));
            position = match.Index + match.Length;
        }

        textBlock.Inlines.Add(new Run(text[position..]));
    }

    public static void ReplacePlaceholderWithBoldText(this TextBlock textBlock, string text, string boldText)
    {
        textBlock.ReplacePlaceholderWithInline(text, new Run(boldText) { FontWeight = FontWeights.SemiBold });
    }
}
