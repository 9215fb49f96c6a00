/*
 * Blocks the assistant for Edge processes whenever the Edge extension detector reports the
 * extension as installed.
 */
using DeepL.Models.Browser.Extensions;
using DeepL.Models.Browser.Extensions.Edge;
using DeepL.Utilities;
using DeepL.Utilities.DI;

namespace DeepL.Models.Blacklist;

internal sealed class EdgeExtensionBlacklist : IAssistantBlacklist, IContainerInstance
{
    /// <summary>
    /// Uses ordinal, case-sensitive equality, so "MSEdge" or "msedge.exe" would not match.
    /// </summary>
    public const string EdgeProcessName = "msedge";

    private readonly IEdgeExtensionDetector edgeExtensionDetector;

    public EdgeExtensionBlacklist(IEdgeExtensionDetector edgeExtensionDetector)
    {
        this.edgeExtensionDetector = edgeExtensionDetector;
    }

    /// <summary>
    /// The extension state is read on each call, not cached.
    /// </summary>
    public bool IsProcessBlacklistedForAssistant(ProcessInfo processInfo) =>
        IsEdgeProcess(processInfo) && ((IBrowserExtensionDetector)edgeExtensionDetector).BrowserExtensionState == BrowserExtensionState.Installed;

    /// <summary>
    /// A null process name yields false rather than throwing.
    /// </summary>
    private static bool IsEdgeProcess(ProcessInfo processInfo) => processInfo.ProcessName?.Equals(EdgeProcessName) ?? false;
}
