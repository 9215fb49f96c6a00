namespace DeepL.ViewModels.Helper;

public class UiStringPart
{
    public UiStringPart(string text) => Text = text;

    public string Text { get; }

    /// <summary>null: the weight of the surrounding text</summary>
    public UiStringWeight? FontWeight { get; init; }

    /// <summary>null: the style of the surrounding text</summary>
    public UiStringFontStyle? FontStyle { get; init; }

    /// <summary>null: the colour of the surrounding text; else "#aarrggbb"</summary>
    public string? Color { get; init; }
}
