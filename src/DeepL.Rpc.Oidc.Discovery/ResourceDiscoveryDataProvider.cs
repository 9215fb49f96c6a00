/*
 * Reads the discovery document embedded in this assembly, choosing the live or test file from the
 * current server. A missing resource, a stream that cannot be opened and other errors are logged
 * and yield an empty string. Only cancellation propagates to the caller.
 */
namespace DeepL.Rpc.Oidc.Discovery;

using System.Reflection;
using DeepL.Models.Routing;
using DeepL.Utilities.Logging;

internal sealed class ResourceDiscoveryDataProvider : IResourceDiscoveryDataProvider
{
    public required ILogger Logger { get; init; }

    public required IServerInformation ServerInformation { get; init; }

    public async Task<string> GetDiscoveryDataAsJsonAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var assembly = Assembly.GetExecutingAssembly();

            var discoveryResourceFileName = DetermineDiscoveryFileResourceName(assembly);

            if (discoveryResourceFileName is null)
            {
                Logger.Error("Could not find embedded discovery data");
                return string.Empty;
            }

            Logger.Info("Opening resource '{resourceName}' for discovery data", discoveryResourceFileName);
            // GetManifestResourceStream gives null when the name does not resolve to a resource;
            // that case falls through to the error log below.
            await using var discoveryDataStream = assembly.GetManifestResourceStream(discoveryResourceFileName);

            if (discoveryDataStream is not null)
            {
                using var fileReader = new StreamReader(discoveryDataStream);
                var returnText = await fileReader.ReadToEndAsync(cancellationToken);
                Logger.Info("Opening resource for discovery data finished");
                return returnText;
            }
            
            Logger.Error("Could not open and read embedded discovery data");
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            Logger.Error("Exception while loading embedded discovery data: {Exception}", ex);
        }

        return string.Empty;
    }

    private string? DetermineDiscoveryFileResourceName(Assembly assembly)
    {
        // Every server other than Live uses the test file.
        var resourceBaseName = ServerInformation.Server == RouteServer.Live ? "discovery-live.json" : "discovery-test.json";
        // Matched by suffix because manifest resource names carry a namespace prefix, and the
        // first match wins. For example, on Live, any name ending in discovery-live.json is
        // chosen.
        return assembly.GetManifestResourceNames().FirstOrDefault(str => str.EndsWith(resourceBaseName));
    }
}
