/*
 * Looks each style or brush up in the app's resources by a key equal to its property name, on
 * every read and with no caching, so a resource replaced later is seen on the next read. Any of
 * them may be null.
 */
using System.Windows;
using System.Windows.Media;
using DeepL.Utilities.DI;

namespace DeepL.Views.Ui.Themes;

/// <summary>The styles and brushes views take from the application's (themed) resources, looked up by their key.</summary>
internal sealed class AppSpecificResourcesProvider : IAppSpecificResourcesProvider, ITransient
{
    /// <summary>
    /// Marked required, so the object cannot be created unless this is set in its initializer.
    /// </summary>
    public required IAppResourcesProvider AppResourcesProvider { get; init; }

    public Style? BasicComboBoxStyle => AppResourcesProvider.FindResourceByName<Style>(nameof(BasicComboBoxStyle));

    public Style? BlueHighlightHyperlinkStyle => AppResourcesProvider.FindResourceByName<Style>(nameof(BlueHighlightHyperlinkStyle));

    public Style? BlueHighlightHyperlinkWithoutUnderlineStyle =>
        AppResourcesProvider.FindResourceByName<Style>(nameof(BlueHighlightHyperlinkWithoutUnderlineStyle));

    /// <summary>
    /// The three browser-background keys match the keys that UiThemeApplier puts into the theme
    /// dictionary it adds.
    /// </summary>
    public SolidColorBrush? WriteBrowserBackground => AppResourcesProvider.FindResourceByName<SolidColorBrush>(nameof(WriteBrowserBackground));

    public SolidColorBrush? DocTransBrowserBackground => AppResourcesProvider.FindResourceByName<SolidColorBrush>(nameof(DocTransBrowserBackground));

    public SolidColorBrush? OidcBrowserBackground => AppResourcesProvider.FindResourceByName<SolidColorBrush>(nameof(OidcBrowserBackground));
}
