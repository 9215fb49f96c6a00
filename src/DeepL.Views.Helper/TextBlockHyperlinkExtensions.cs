using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace DeepL.Views.Helper;

public static class TextBlockHyperlinkExtensions
{
    /// <summary>
    /// Shows <paramref name="text"/> in the text block with its "{0}" placeholder as a link reading
    /// <paramref name="hyperlinkText"/> that runs <paramref name="command"/>.
    /// </summary>
    public static void ReplacePlaceholderWithHyperlink(this TextBlock textBlock, string text, string hyperlinkText,
        ICommand command, Style? hyperlinkStyle = null)
    {
        var parts = text.Split("{0}", 2);
        textBlock.Inlines.Clear();
        textBlock.Inlines.Add(new Run(parts[0]));
        if (parts.Length < 2)
        {
            return;
        }

        var hyperlink = new Hyperlink(new Run(hyperlinkText)) { Command = command };
        if (hyperlinkStyle != null)
        {
            hyperlink.Style = hyperlinkStyle;
        }

        textBlock.Inlines.Add(hyperlink);
        textBlock.Inlines.Add(new Run(parts[1]));
    }
}
