/*
 * Mirrors the Chrome check for the Edge extension. A folder named after the fixed extension ID in
 * the Default profile's Extensions directory under local app data means installed. The Preferences
 * and Secure Preferences readers then decide between active and disabled.
 */
using System;
using System.IO;
using DeepL.Models.Browser.Extensions.Chromium;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;

namespace DeepL.Models.Browser.Extensions.Edge;

internal interface IEdgeExtensionDetector : IBrowserExtensionDetector;
internal sealed class EdgeExtensionDetector(
    IFileSystem fileSystem,
    Func<string, IChromiumPreferencesReader> chromeExtensionSettingsReaderFactory
) : IEdgeExtensionDetector, IContainerInstance
{
    /// <summary>
    /// Evaluated anew on every get, touching the file system each time.
    /// </summary>
    public BrowserExtensionState BrowserExtensionState => DetermineEdgeExtensionState();
    public const string EdgeProcessName = "msedge";
    private const string edgeExtensionId = "fancfknaplihpclbhbpclnmmjcjanbaf";
    private static readonly string edgeBaseFolder = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
        "AppData",
        "Local",
        "Microsoft",
        "Edge",
        "User Data",
        "Default"
    );
    private static readonly string edgeExtensionsDirectory = Path.Combine(
        edgeBaseFolder,
        "Extensions"
    );

    private static readonly string edgePreferencesFile = Path.Combine(edgeBaseFolder, "Preferences");
    private static readonly string edgeSecurePreferencesFile = Path.Combine(edgeBaseFolder, "Secure Preferences");
    /// <summary>
    /// Created once per detector from the injected factory, so each file's cached answer is reused
    /// across property reads.
    /// </summary>
    private readonly IChromiumPreferencesReader chromiumPreferencesReader = chromeExtensionSettingsReaderFactory(edgePreferencesFile);
    private readonly IChromiumPreferencesReader chromiumSecurePreferencesReader = chromeExtensionSettingsReaderFactory(edgeSecurePreferencesFile);

    private BrowserExtensionState DetermineEdgeExtensionState()
    {
        if (IsEdgeExtensionInstalled())
        {
            // Either file reporting the extension enabled is enough for Activated.
            if(!chromiumPreferencesReader.IsExtensionActive(edgeExtensionId) && !chromiumSecurePreferencesReader.IsExtensionActive(edgeExtensionId))
                return BrowserExtensionState.Deactivated;

            return BrowserExtensionState.Activated;
        }
        return BrowserExtensionState.NotInstalled;
    }

    /// <summary>
    /// The folder's presence alone counts as installed; its contents are not inspected.
    /// </summary>
    private bool IsEdgeExtensionInstalled()
    {
        return fileSystem.IsDirectoryExists(Path.Combine(edgeExtensionsDirectory, edgeExtensionId));
    }
}
