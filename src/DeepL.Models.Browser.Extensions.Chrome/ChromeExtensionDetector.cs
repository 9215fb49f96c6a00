/*
 * Reports whether the Chrome extension with a fixed ID is not installed, installed but disabled,
 * or active in the Default profile under the user's local app data. A folder named after the ID in
 * the Extensions directory means installed. Two preferences readers, one for Preferences and one
 * for Secure Preferences, then decide between active and disabled.
 */
using System;
using System.IO;
using DeepL.Models.Browser.Extensions.Chromium;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;

namespace DeepL.Models.Browser.Extensions.Chrome;

internal interface IChromeExtensionDetector : IBrowserExtensionDetector;

internal sealed class ChromeExtensionDetector(IFileSystem fileSystem, Func<string, IChromiumPreferencesReader> chromiumPreferencesReaderFactory) : IChromeExtensionDetector, IContainerInstance
{
    private static readonly string chromeBaseFolder = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
        "AppData",
        "Local",
        "Google",
        "Chrome",
        "User Data",
        "Default"
    );
    private static readonly string chromeExtensionsDirectory = Path.Combine(
        chromeBaseFolder,
        "Extensions"
    );
    private static readonly string chromePreferencesFile = Path.Combine(chromeBaseFolder, "Preferences");
    private static readonly string chromSecurePreferencesFile = Path.Combine(chromeBaseFolder, "Secure Preferences");
    private const string chromeExtensionId = "cofdbpoegempjloogbagkncekinflcnj";
    /// <summary>
    /// Every read runs detection again against the file system; only the readers keep cached
    /// results.
    /// </summary>
    public BrowserExtensionState BrowserExtensionState => DetectChromeExtensionState();
    /// <summary>
    /// Both readers are built once, at construction, so their per-file caches live as long as this
    /// detector.
    /// </summary>
    private readonly IChromiumPreferencesReader chromiumPreferencesReader = chromiumPreferencesReaderFactory(chromePreferencesFile);
    private readonly IChromiumPreferencesReader chromiumSecurePreferencesReader = chromiumPreferencesReaderFactory(chromSecurePreferencesFile);

    private BrowserExtensionState DetectChromeExtensionState()
    {
        if (IsChromeExtensionInstalled())
        {
            // Deactivated only when neither file lists the extension as enabled; a positive answer
            // from either one gives Activated.
            if(!chromiumPreferencesReader.IsExtensionActive(chromeExtensionId) && !chromiumSecurePreferencesReader.IsExtensionActive(chromeExtensionId))
                return BrowserExtensionState.Deactivated;
            return BrowserExtensionState.Activated;
        }
        return BrowserExtensionState.NotInstalled;
    }

    private bool IsChromeExtensionInstalled()
    {
        return fileSystem.IsDirectoryExists(Path.Combine(chromeExtensionsDirectory, chromeExtensionId));
    }
}
