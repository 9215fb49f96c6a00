/*
 * Resolves OIDC discovery settings by trying three sources in a fixed order: the local cache file,
 * then the resource copy, then the remote endpoint. It falls back to OidcDiscoveryResult.Default
 * when none yields a parseable result or anything throws. The JSON from each source goes through
 * TryParse, which turns parse failures into null so the next source is tried. A successful remote
 * result is written back to the local cache on the background scheduler, and
 * UpdateLocalFromRemoteAsync refreshes that cache on demand. Both write through the same local
 * provider that the next DiscoverAsync reads first.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;

namespace DeepL.Rpc.Oidc.Discovery;

[InjectionConfiguration(InjectionScope.RootDependency)]
internal sealed class OidcDiscovery : IOidcDiscovery
{
    public required IHaveBackgroundScheduler HaveBackgroundScheduler { get; init; }
    public required IRemoteDiscoveryDataProvider RemoteDiscoveryDataProvider { get; init; }
    public required ILocalDiscoveryDataProvider LocalDiscoveryDataProvider { get; init; }
    public required IResourceDiscoveryDataProvider ResourceDiscoveryDataProvider { get; init; }
    public required ILogger Logger { get; init; }

    /// <summary>
    /// Saves the remote text without parsing it; the local provider's JSON check on the next read
    /// decides whether it is used. Cancellation and all other exceptions are logged and swallowed,
    /// so the returned task completes normally.
    /// </summary>
    public async Task UpdateLocalFromRemoteAsync(CancellationToken token = default)
    {
        try
        {
            Logger.Info("Refreshing local discovery data from remote");
            var text = await RemoteDiscoveryDataProvider.GetDiscoveryDataAsJsonAsync(token);
            await LocalDiscoveryDataProvider.SaveDiscoveryDataAsJsonAsync(text, token);
            Logger.Info("Finished refreshing local discovery data from remote");
        }
        catch (OperationCanceledException)
        {
            Logger.Warning("Getting oidc discovery data from remote cancelled");
        }
        catch (Exception ex)
        {
            Logger.Error("Exception while getting oidc discovery data from remote: {Exception}", ex);
        }
    }

    public async Task<OidcDiscoveryResult> DiscoverAsync(CancellationToken token = default)
    {
        try
        {
            var localData = await LocalDiscoveryDataProvider.GetDiscoveryDataAsJsonAsync(token);
            if (!string.IsNullOrEmpty(localData))
            {
                var discoveryResult = TryParse(localData, OidcDiscoveryResult.DiscoverySource.Local);
                if (discoveryResult is not null)
                {
                    return discoveryResult;
                }
            }
            
            var resourceData = await ResourceDiscoveryDataProvider.GetDiscoveryDataAsJsonAsync(token);
            if (!string.IsNullOrEmpty(resourceData))
            {
                var discoveryResult = TryParse(resourceData, OidcDiscoveryResult.DiscoverySource.Resource);
                if (discoveryResult is not null)
                {
                    return discoveryResult;
                }
            }
                
            var remoteData = await RemoteDiscoveryDataProvider.GetDiscoveryDataAsJsonAsync(token);
            if (!string.IsNullOrEmpty(remoteData))
            {
                var discoveryResult = TryParse(remoteData, OidcDiscoveryResult.DiscoverySource.Remote);
                if (discoveryResult is not null)
                {
                    // The save is scheduled rather than awaited, so the result returns without
                    // waiting on disk I/O. It captures the caller's token and the raw remote text,
                    // not the parsed result.
                    HaveBackgroundScheduler.BackgroundScheduler.ScheduleAsync(
                        () => LocalDiscoveryDataProvider.SaveDiscoveryDataAsJsonAsync(remoteData, token));
                    return discoveryResult;
                }
            }

            // Reached when every source was empty or failed to parse. Cancellation below also
            // yields Default instead of throwing.
            return OidcDiscoveryResult.Default;
        }
        catch (OperationCanceledException ex)
        {
            Logger.Warning("Oidc discovery data cancelled: {Exception}", ex);
            return OidcDiscoveryResult.Default;
        }
        catch (Exception ex)
        {
            Logger.Error("Exception while getting oidc discovery data: {Exception}", ex);
            return OidcDiscoveryResult.Default;
        }
    }

    private OidcDiscoveryResult? TryParse(string json, OidcDiscoveryResult.DiscoverySource source)
    {
        // Catches whitespace-only text, which the callers' IsNullOrEmpty checks let through.
        if (string.IsNullOrWhiteSpace(json))
        {
            return null;
        }

        try
        {
            // Returning null on any exception lets DiscoverAsync move on to the next source
            // instead of stopping.
            return OidcDiscoveryResult.ParseFromJson(json, source);
        }
        catch (Exception ex)
        {
            Logger.Warning("Exception while parsing oidc discovery data: {Exception}", ex);
            return null;
        }
    }
}
