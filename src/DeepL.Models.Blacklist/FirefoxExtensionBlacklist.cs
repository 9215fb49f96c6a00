/*
 * Blocks the assistant for Firefox processes whenever the Firefox extension detector reports the
 * extension as installed.
 */
using DeepL.Models.Browser.Extensions;
using DeepL.Models.Browser.Extensions.Firefox;
using DeepL.Utilities;
using DeepL.Utilities.DI;

namespace DeepL.Models.Blacklist;

internal sealed class FirefoxExtensionBlacklist : IAssistantBlacklist, IContainerInstance
{
    /// <summary>
    /// Uses ordinal, case-sensitive equality, so "Firefox" or "firefox.exe" would not match.
    /// </summary>
    public const string FirefoxProcessName = "firefox";

    private readonly IFirefoxExtensionDetector firefoxExtensionDetector;

    public FirefoxExtensionBlacklist(IFirefoxExtensionDetector firefoxExtensionDetector)
    {
        this.firefoxExtensionDetector = firefoxExtensionDetector;
    }

    /// <summary>
    /// The extension state is read on each call, not cached.
    /// </summary>
    public bool IsProcessBlacklistedForAssistant(ProcessInfo processInfo) =>
        IsFirefoxProcess(processInfo) && ((IBrowserExtensionDetector)firefoxExtensionDetector).BrowserExtensionState == BrowserExtensionState.Installed;

    /// <summary>
    /// A null process name yields false rather than throwing.
    /// </summary>
    private bool IsFirefoxProcess(ProcessInfo processInfo) => processInfo.ProcessName?.Equals(FirefoxProcessName) ?? false;
}
