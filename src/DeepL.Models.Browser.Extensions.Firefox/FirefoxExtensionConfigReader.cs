/*
 * Reads Firefox's extensions.json and copies the active, user-disabled, app-disabled and
 * pending-uninstall flags of the add-on whose id equals
 * FirefoxExtensionDetector.FirefoxExtensionName. ReadExtensionConfig reads the file again only
 * when its modification time has grown. Callers call it before each look at the properties.
 */
using System;
using System.Linq;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Json;
using DeepL.Utilities.Logging;
using Newtonsoft.Json.Linq;

namespace DeepL.Models.Browser.Extensions.Firefox;

internal sealed class FirefoxExtensionConfigReader(
    string configFilename,
    IFileSystem fileSystem,
    ILogger logger
) : IFirefoxExtensionConfigReader
{
    public bool IsActive { get; private set; }
    public bool IsUserDisabled { get; private set; }
    public bool IsAppDisabled { get; private set; }
    public bool IsPendingUninstall { get; private set; }

    /// <summary>
    /// MinValue forces a read on the first call.
    /// </summary>
    private DateTimeOffset lastConfigTimestamp = DateTimeOffset.MinValue;
    private static readonly JsonConvert jsonConvert = new(false, false);

    public void ReadExtensionConfig()
    {
        try
        {
            var newLastConfigTimestamp = fileSystem.GetLastModifiedTimestamp(configFilename);
            // An unchanged or older timestamp keeps the flags from the previous read.
            if (newLastConfigTimestamp > lastConfigTimestamp)
            {
                try
                {
                    var configFile = fileSystem.ReadAllText(configFilename);
                    var dictionary = jsonConvert.DeserializeToDictionary(configFile);
                    // A missing addons key, a non-array value or no matching entry all reset every
                    // flag to false.
                    if (dictionary.TryGetValue("addons", out var addons)
                        && addons is JArray jArray
                        && FindFirefoxExtensionAddon(jArray, FirefoxExtensionDetector.FirefoxExtensionName) is { } addon
                    )
                    {
                        // A key missing from the entry reads as false.
                        IsActive = addon.Value<bool>("active");
                        IsUserDisabled = addon.Value<bool>("userDisabled");
                        IsAppDisabled = addon.Value<bool>("appDisabled");
                        IsPendingUninstall = addon.Value<bool>("pendingUninstall");
                    }
                    else
                    {
                        IsActive = false;
                        IsUserDisabled = false;
                        IsAppDisabled = false;
                        IsPendingUninstall = false;
                    }
                }
                finally
                {
                    // The timestamp advances even when reading or parsing throws, so a broken file
                    // is not read again until it changes.
                    lastConfigTimestamp = newLastConfigTimestamp;
                }
            }
        }
        catch (Exception ex)
        {
            logger.Warning("Could not determine if the deepl firefox extension is active: {Exception}", ex);
            // On any failure the add-on is assumed active and not disabled.
            IsActive = true;
            IsUserDisabled = false;
            IsAppDisabled = false;
            IsPendingUninstall = false;
        }
    }

    private static JToken? FindFirefoxExtensionAddon(JArray jArray, string addonName)
    {
        // Entries without an id yield null and never match.
        return jArray.FirstOrDefault(addon => Equals(addon.Value<string>("id"), addonName));
    }
}
