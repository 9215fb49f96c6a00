using System.Globalization;
using DeepL.Models.Tooling.Features;
using DeepL.Models.Write;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;

/// <summary>Rewrites and detected languages of one Quick Write popup, so switching styles back does not ask the service again.</summary>
public interface IRewriteCache
{
    void CacheRewriteResponse(WriteStyle writeStyle, RewriteResponse response);

    RewriteResponse? GetCachedRewriteResponse(WriteStyle writeStyle);

    void CacheDetectedLanguage(string sourceText, CultureInfo language);

    CultureInfo? GetCachedDetectedLanguage(string sourceText);
}
