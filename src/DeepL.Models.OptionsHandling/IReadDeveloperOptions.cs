/*
 * A read-only view of the developer options. ISetDeveloperOptions declares the same properties,
 * with the same names and types, as set-only.
 */
using System.Collections.Immutable;

namespace DeepL.Models.OptionsHandling;

public interface IReadDeveloperOptions
{
    /// <summary>
    /// These are immutable lists, so a reader can keep one without it changing underneath. A new
    /// list has to be set through ISetDeveloperOptions.
    /// </summary>
    ImmutableList<Tuple<string, string>> TranslatorUrlQueryParameters { get; }
    ImmutableList<Tuple<string, string>> WriteUrlQueryParameters { get; }
    ImmutableList<Tuple<string, string>> DocTransUrlQueryParameters { get; }
    bool GrpcDebugLogging { get; }
    bool ActivityDebugLogging { get; }
    string? BetaChannelRoute { get; }
    string? JiraRoute { get; }
    string TestBrowserAuthentication { get; }
    string XDeepLOptions { get; }
    int TranslationHistoryMinItemCount { get; }
    TimeSpan SessionIdUpdateInterval { get; }
    TimeSpan AbExperimentsUpdateInterval { get; }
    int QuickTranslateProMaxCharacterCount { get; }
    int QuickWriteProMaxCharacterCount { get; }
    bool UseInternalBrowserForOidc { get; }
    bool SimulateCefError { get; }
}
