/*
 * Reads and writes a cached copy of OIDC discovery JSON on disk, choosing the file path from the
 * current route server so test and non-test data stay separate. Reads return an empty string when
 * the file is missing, cannot be parsed as JSON, or any exception other than cancellation occurs,
 * so callers treat an empty string as "no local data". Writes log and swallow every exception, so
 * a failed save never reaches the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DeepL.Models.App;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Oidc.Discovery;

[InjectionConfiguration(InjectionScope.ExecutionUnit)]
internal sealed class LocalDiscoveryDataProvider : ILocalDiscoveryDataProvider
{
    public required IFileSystem FileSystem { get; init; }
    public required IAppSpecificPaths AppSpecificPaths { get; init; }
    public required ILogger Logger { get; init; }
    public required IServerInformation ServerInformation { get; init; }

    /// <summary>
    /// Cancellation is rethrown, and every other failure becomes an empty string. The file path is
    /// resolved again on each call, so a change of ServerInformation.Server is picked up by the
    /// next read.
    /// </summary>
    public async Task<string> GetDiscoveryDataAsJsonAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var localDiscoveryFile = DetermineLocalFilename();
            if (!FileSystem.IsFileExists(localDiscoveryFile))
            {
                Logger.Info("No local discovery data found at {File}", localDiscoveryFile);
                return string.Empty;
            }
            
            Logger.Info("Reading local discovery data from {File}", localDiscoveryFile);
            var text = await FileSystem.ReadAllTextAsync(localDiscoveryFile, cancellationToken);
            Logger.Info("Reading local discovery data finished");
            
            // Only the JSON syntax is checked here, not its shape: for example, "[1]" passes and
            // is returned as is.
            return IsValidJson(text) ? text : string.Empty;
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            Logger.Error("Exception while loading local discovery data file: {Exception}", ex);
            return string.Empty;
        }
    }

    public async Task SaveDiscoveryDataAsJsonAsync(string text, CancellationToken cancellationToken = default)
    {
        try
        {
            var localDiscoveryFile = DetermineLocalFilename();
            Logger.Info("Writing local discovery data to {File}", localDiscoveryFile);
            // The text is written without validation. Any exception, cancellation included, is
            // caught below and only logged.
            await FileSystem.WriteAllTextAsync(localDiscoveryFile, text, cancellationToken);
            Logger.Info("Writing local discovery data finished");
        }
        catch (Exception ex)
        {
            Logger.Error("Exception while saving local discovery data file: {Exception}", ex);
        }
    }

    /// <summary>
    /// Parses into an untyped object only to detect malformed text, then discards the result.
    /// </summary>
    private bool IsValidJson(string text)
    {
        try
        {
            _ = JsonConvert.DeserializeObject(text);
            return true;
        }
        catch (Exception ex)
        {
            Logger.Warning("Local discovery data file invalid: {Exception}", ex);
            return false;
        }
    }
    
    private string DetermineLocalFilename()
    {
        // Only RouteServer.Test maps to the test file; every other server value shares the regular
        // file.
        var localDiscoveryFile = ServerInformation.Server == RouteServer.Test
            ? AppSpecificPaths.LocalOidcDiscoveryTestFile
            : AppSpecificPaths.LocalOidcDiscoveryFile;
        return localDiscoveryFile;
    }
}
