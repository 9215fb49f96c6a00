/*
 * Holds every persisted developer option as one mutable record that the repository loads and saves
 * as a whole. The defaults here are what a freshly created record holds. For the two update
 * intervals, they match the fallbacks the options class returns when no file exists.
 */
using System.Collections.Immutable;

namespace DeepL.Persistence.DeveloperOptions;

internal record DeveloperOptionsEntity
{
    public ImmutableList<Tuple<string, string>> TranslatorUrlQuery { get; set; } =
        ImmutableList<Tuple<string, string>>.Empty;

    public ImmutableList<Tuple<string, string>> WriteUrlQuery { get; set; } = ImmutableList<Tuple<string, string>>.Empty;

    public ImmutableList<Tuple<string, string>> DocTransUrlQuery { get; set; } =
        ImmutableList<Tuple<string, string>>.Empty;

    /// <summary>
    /// Null means no culture override; the options class turns it into a null CultureInfo.
    /// </summary>
    public string? CultureName { get; set; }
    public bool GrpcDebugLogging { get; set; } = false;

    public bool ActivityDebugLogging { get; set; } = false;
    public string BetaChannelRoute { get; set; } = string.Empty;

    public string JiraRoute { get; set; } = string.Empty;

    public string? TestBrowserAuthentication { get; set; } = string.Empty;

    public string XDeepLOptions { get; set; } = string.Empty;

    public int TranslationHistoryMinItemCount { get; set; }

    /// <summary>
    /// Only whole minutes are stored, because the options class truncates the interval before
    /// saving it.
    /// </summary>
    public int SessionIdUpdateIntervalMinutes { get; set; } = 30;

    public int AbExperimentsUpdateIntervalSeconds { get; set; } = 7200; // 2h

    public int QuickTranslateProMaxCharacterCount { get; set; }
    public int QuickWriteProMaxCharacterCount { get; set; }

    public bool UseInternalBrowserForOidc { get; set; }

    public bool SimulateCefError { get; set; }
}
