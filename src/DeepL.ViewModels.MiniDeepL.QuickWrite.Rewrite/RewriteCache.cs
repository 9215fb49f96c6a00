/*
 * Memoizes rewrite responses keyed by write style and detected languages keyed by the exact source
 * text. Both maps are concurrent dictionaries, so stores and lookups may come from several
 * threads.
 */
using System.Collections.Concurrent;
using System.Globalization;
using DeepL.Models.Tooling.Features;
using DeepL.Models.Write;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;

/// <inheritdoc cref="IRewriteCache"/>
internal sealed class RewriteCache : IRewriteCache, IScopeInstance
{
    private readonly IDictionary<WriteStyle, RewriteResponse> cachedRewrites =
        new ConcurrentDictionary<WriteStyle, RewriteResponse>();

    private readonly IDictionary<string, CultureInfo> cachedLanguageDetections =
        new ConcurrentDictionary<string, CultureInfo>();

    /// <summary>
    /// The key is the style alone, so a later response for the same style replaces the earlier one
    /// whatever text it came from.
    /// </summary>
    public void CacheRewriteResponse(WriteStyle writeStyle, RewriteResponse response) => cachedRewrites[writeStyle] = response;

    /// <summary>
    /// A style never cached yields null instead of throwing.
    /// </summary>
    public RewriteResponse? GetCachedRewriteResponse(WriteStyle writeStyle) => cachedRewrites.TryGetValue(writeStyle, out var result) ? result : null;

    public void CacheDetectedLanguage(string sourceText, CultureInfo language) => cachedLanguageDetections[sourceText] = language;

    /// <summary>
    /// Lookup needs the identical string; text differing by a single space misses.
    /// </summary>
    public CultureInfo? GetCachedDetectedLanguage(string sourceText) => cachedLanguageDetections.TryGetValue(sourceText, out var result) ? result : null;
}
