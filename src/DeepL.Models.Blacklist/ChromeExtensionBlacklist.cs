/*
 * Blocks the assistant for Chrome processes whenever the Chrome extension detector reports the
 * extension as installed.
 */
using DeepL.Models.Browser.Extensions;
using DeepL.Models.Browser.Extensions.Chrome;
using DeepL.Utilities;
using DeepL.Utilities.DI;

namespace DeepL.Models.Blacklist;

internal sealed class ChromeExtensionBlacklist : IAssistantBlacklist, IContainerInstance
{
    /// <summary>
    /// Uses ordinal, case-sensitive equality, so "Chrome" or "chrome.exe" would not match.
    /// </summary>
    public const string ChromeProcessName = "chrome";

    private readonly IChromeExtensionDetector chromeExtensionDetector;

    public ChromeExtensionBlacklist(IChromeExtensionDetector chromeExtensionDetector)
    {
        this.chromeExtensionDetector = chromeExtensionDetector;
    }

    /// <summary>
    /// The extension state is read on each call, not cached.
    /// </summary>
    public bool IsProcessBlacklistedForAssistant(ProcessInfo processInfo) =>
        IsChromeProcess(processInfo) && ((IBrowserExtensionDetector)chromeExtensionDetector).BrowserExtensionState == BrowserExtensionState.Installed;

    /// <summary>
    /// A null process name yields false rather than throwing.
    /// </summary>
    private static bool IsChromeProcess(ProcessInfo processInfo) => processInfo.ProcessName?.Equals(ChromeProcessName) ?? false;
}
