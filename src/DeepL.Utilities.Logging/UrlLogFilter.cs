/*
 * Chooses a log severity for a URL, lowering URLs that contain any listed fragment to Debug and
 * leaving all others at Info.
 */
using System;
using System.Linq;
using System.Diagnostics;
using DeepL.Utilities.DI;

namespace DeepL.Utilities.Logging;
public interface IUrlLoggingFilter
{
    Severity DetermineSeverity(string url);
    bool IsFiltered(string url);
}

internal sealed class UrlLoggingFilter : IUrlLoggingFilter, IContainerInstance
{
    private static readonly string[] urlFilter =
    [
        "s.deepl-dev.example",
        "s.deepl.example"
    ];

    public Severity DetermineSeverity(string url)
    {
        return IsFiltered(url) ? Severity.Debug : Severity.Info;
    }

    public bool IsFiltered(string url)
    {
        // Matching is an ordinal, case-sensitive substring test, so an empty url or one with
        // different casing is not filtered.
        return urlFilter.Any(url.Contains);
    }
}
