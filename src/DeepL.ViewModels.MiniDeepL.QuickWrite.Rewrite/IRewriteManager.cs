/*
 * Carries one Quick Write rewrite attempt: the popup request and write style are set at
 * construction, while state, error, response and detected language are filled in afterwards.
 */
using DeepL.Models.Tooling.Features;
using DeepL.Models.Write;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;

/// <summary>
/// Being a record, equality compares every property, so setting one changes equality.
/// </summary>
public record RewriteInfo
{
    public RewriteInfo(ContextualPopupRequest request, WriteStyle style)
    {
        Request = request;
        Style = style;
    }

    public ContextualPopupRequest Request { get; set; }
    public WriteStyle Style { get; set; }
    public QuickWriteState State { get; set; }
    public QuickWriteError Error { get; set; }
    public RewriteResponse? Response { get; set; }
    public System.Globalization.CultureInfo? Language { get; set; }
}
