/*
 * The write-only counterpart of IReadDeveloperOptions: each property there has a setter here with
 * the same name and type.
 */
using System.Collections.Immutable;

namespace DeepL.Models.OptionsHandling;

public interface ISetDeveloperOptions
{
    /// <summary>
    /// A list is replaced as a whole. ImmutableList has no in-place edits, so changing one entry
    /// means setting a new list built from the old one.
    /// </summary>
    ImmutableList<Tuple<string, string>> TranslatorUrlQueryParameters { set; }
    ImmutableList<Tuple<string, string>> WriteUrlQueryParameters { set; }
    ImmutableList<Tuple<string, string>> DocTransUrlQueryParameters { set; }
    bool GrpcDebugLogging { set; }
    bool ActivityDebugLogging { set; }
    string? BetaChannelRoute { set; }
    string? JiraRoute { set; }
    string TestBrowserAuthentication { set; }
    string XDeepLOptions { set; }
    int TranslationHistoryMinItemCount { set; }
    TimeSpan SessionIdUpdateInterval { set; }
    TimeSpan AbExperimentsUpdateInterval { set; }
    int QuickTranslateProMaxCharacterCount { set; }
    int QuickWriteProMaxCharacterCount { set; }
    bool UseInternalBrowserForOidc { set; }
    bool SimulateCefError { set; }
}
