/*
 * Decides from a Chromium preferences JSON file whether an extension is enabled. IsExtensionActive
 * returns false when the file is absent. Otherwise it parses the file again only when its
 * modification time is newer than the stored one or the ID has no cached answer. File reads retry
 * IO and access errors through a Polly policy, and any exception ends as a logged false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using Newtonsoft.Json.Linq;
using Polly;

namespace DeepL.Models.Browser.Extensions.Chromium;

internal interface IChromiumPreferencesReader
{
    bool IsExtensionActive(string extensionId);
}

internal sealed class ChromiumPreferencesReader : IChromiumPreferencesReader
{
    private const int maxReadFileTries = 3;
    private static readonly TimeSpan readFileDelay = TimeSpan.FromMilliseconds(250);
    /// <summary>
    /// Cached answer per extension ID; all IDs share the single timestamp below.
    /// </summary>
    private readonly IDictionary<string, bool>
        extensionActiveCache = new Dictionary<string, bool>();

    /// <summary>
    /// MinValue makes the first call read the file.
    /// </summary>
    private DateTimeOffset lastExtensionActiveStateTimestamp = DateTimeOffset.MinValue;
    private readonly Policy readFilePolicy;

    private readonly string chromiumPreferencesFile;
    private readonly IFileSystem fileSystem;
    private readonly ILogger logger;

    public ChromiumPreferencesReader(
        string chromiumPreferencesFile,
        IFileSystem fileSystem,
        ILogger logger)
    {
        this.chromiumPreferencesFile = chromiumPreferencesFile;
        this.fileSystem = fileSystem;
        this.logger = logger;
        readFilePolicy = CreateReadCfgFilePolicy();
    }

    public bool IsExtensionActive(string extensionId)
    {
        if (!fileSystem.IsFileExists(chromiumPreferencesFile))
        {
            return false;
        }

        try
        {
            try
            {
                if (lastExtensionActiveStateTimestamp < fileSystem.GetLastModifiedTimestamp(chromiumPreferencesFile) || !extensionActiveCache.ContainsKey(extensionId))
                {
                    extensionActiveCache[extensionId] = ReadChromeExtensionActiveStateFromPreferences(extensionId);
                }
            }
            finally
            {
                // Set in finally so a failed read still counts as seen; a failed first read leaves
                // no cache entry, so the next call reads again.
                lastExtensionActiveStateTimestamp = fileSystem.GetLastModifiedTimestamp(chromiumPreferencesFile);
            }

            return extensionActiveCache[extensionId];
        }
        catch (Exception ex)
        {
            var severity = IsWarningLevelException(ex) ? Severity.Warning : Severity.Error;
            logger.Log(severity, "Exception during check if chrome extension is active: {Exception}", ex);
            return false;
        }
    }

    private static bool IsWarningLevelException(Exception ex)
    {
        // These are logged as warnings and all others as errors; the caller gets false either way.
        return ex is IOException or UnauthorizedAccessException or Newtonsoft.Json.JsonReaderException or InvalidOperationException;
    }

    private bool ReadChromeExtensionActiveStateFromPreferences(string extensionId)
    {
        var prefsJsonText = readFilePolicy.Execute(() => fileSystem.ReadAllText(chromiumPreferencesFile));

        // An empty file counts as inactive, and that false is cached.
        if (string.IsNullOrEmpty(prefsJsonText))
            return false;

        var extensionSettings = JObject.Parse(prefsJsonText)["extensions"]?["settings"]?[extensionId];

        // Enabled means an entry under extensions.settings.<id> whose disable_reasons is missing
        // or an empty array; e.g. [1] gives false, as does a JSON null, which is a token rather
        // than C# null.
        if (extensionSettings is not null && extensionSettings["disable_reasons"] is null or JArray { Count: 0 })
            return true;

        return false;
    }

    private Polly.Retry.RetryPolicy CreateReadCfgFilePolicy()
    {
        return Policy.Handle<IOException>()
            .Or<UnauthorizedAccessException>()
            .WaitAndRetry(maxReadFileTries, (_, _, _) => readFileDelay,
                (lastException, waitTime, tryCount, _) =>
                {
                    logger.Info("Reading chrome extension file failed. Retrying after {WaitTime} seconds. (Try {TryCount} of {MaxTries}). Exception: {Exception}",
                        waitTime.TotalSeconds, tryCount, maxReadFileTries, lastException);
                });
    }
}
