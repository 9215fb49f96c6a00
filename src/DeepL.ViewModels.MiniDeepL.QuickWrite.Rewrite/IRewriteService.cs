using System.Globalization;
using DeepL.Models.Write;
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;

/// <summary>Rewrites the selected text of a Quick Write request through the service.</summary>
public interface IRewriteService
{
    CultureInfo[] WriteSupportedLanguages { get; }

    CultureInfo[] SupportedWriteStylesLanguages { get; }

    Task<RewriteInfo> RewriteAsync(ContextualPopupRequest request, WriteStyle writeStyle);

    void Cancel();
}
