/*
 * Font styles a UiStringPart can set; only italic exists.
 */
namespace DeepL.ViewModels.Helper;

public enum UiStringFontStyle
{
    Italic
}
