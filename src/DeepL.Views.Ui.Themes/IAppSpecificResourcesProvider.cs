/*
 * Lists the named styles and browser brushes that views ask for; each one is nullable, so callers
 * must handle a resource that is not found.
 */
using System.Windows;
using System.Windows.Media;

namespace DeepL.Views.Ui.Themes;

public interface IAppSpecificResourcesProvider
{
    Style? BasicComboBoxStyle { get; }

    Style? BlueHighlightHyperlinkStyle { get; }

    Style? BlueHighlightHyperlinkWithoutUnderlineStyle { get; }

    SolidColorBrush? WriteBrowserBackground { get; }

    SolidColorBrush? DocTransBrowserBackground { get; }

    SolidColorBrush? OidcBrowserBackground { get; }
}
