/*
 * Wraps the static Statsig client SDK behind IFeatureGatesClientAdapter and initializes it lazily
 * on the first gate check or user update. The constructor points the SDK's persistent store at the
 * provided folder and builds a Polly retry policy. InitializeAsync then runs the SDK
 * initialization through that policy under a semaphore, so only one caller initializes at a time.
 * During retries, a JSON parse failure anywhere in the exception chain wipes the stored JSON files
 * so the next attempt can rebuild the cache. Dispose shuts the SDK down with a bounded wait.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using Newtonsoft.Json;
using Polly;
using Polly.Retry;
using Statsig;
using Statsig.Client;
using Statsig.Client.Storage;

namespace DeepL.Utilities.Statsig;

internal sealed class StatsigClientAdapter : IFeatureGatesClientAdapter, IContainerInstance, IDisposable
{
    private readonly ILogger logger;

    /// <summary>
    /// Client SDK keys model is used because we are on a server platform, but we are not yet using any keys considered secret
    /// </summary>
    private const string clientSdkKey = "<statsig-client-sdk-key>";
    /// <summary>
    /// Per-request timeout handed to the SDK through ClientRequestTimeoutMs; it bounds each
    /// attempt, not the whole retry sequence.
    /// </summary>
    private const int connectionTimeoutInMilliseconds = 2000;
    /// <summary>
    /// Upper bound that Dispose waits for Shutdown; once it is exceeded, disposal returns without
    /// waiting further.
    /// </summary>
    private const int shutdownTimeoutInMilliseconds = 3000;
    /// <summary>
    /// Retries after the first attempt, so initialization runs at most four times.
    /// </summary>
    private const int maxRetryCount = 3;
    /// <summary>
    /// A count of one lets a single caller run initialization; isInitialized is checked both before
    /// and after acquiring it.
    /// </summary>
    private readonly SemaphoreSlim initializeSemaphore = new SemaphoreSlim(1, 1);
    private bool isInitialized;
    private readonly AsyncRetryPolicy retryPolicy;
    /// <summary>
    /// The absolute path to the Statsig persistent store file, or <c>null</c> when the storage folder could not be
    /// configured.
    /// </summary>
    private readonly string? storeFilePath;

    public StatsigClientAdapter(ILogger logger, IStatsigStorageFolderProvider storageFolderProvider)
    {
        this.logger = logger;
        // Storage is configured before the retry policy exists and before any initialization, so
        // it is already set when InitializeAsync first calls the SDK; a failure here yields null
        // and disables store reset.
        storeFilePath = PrepareStatsigStorageFolder(storageFolderProvider);
        retryPolicy = CreateRetryPolicy();
    }

    private string? PrepareStatsigStorageFolder(IStatsigStorageFolderProvider storageFolderProvider)
    {
        try
        {
            string folder = storageFolderProvider.StatsigStorageDirectory;

            // CreateDirectory does not fail if the folder already exists.
            Directory.CreateDirectory(folder);
            PersistentStore.SetStorageFolder(folder);

            // Only the directory part of this path is used later, by ResetCorruptedStore.
            return Path.Combine(folder, "statsig_store.json");
        }
        catch (Exception ex)
        {
            logger.Warning("Could not configure Statsig storage folder. Cache-corruption recovery is disabled: {Exception}", ex);
            return null;
        }
    }

    private async Task InitializeAsync(ClientInstanceInfo clientInstanceInfo)
    {
        if (isInitialized)
        {
            return;
        }

        await initializeSemaphore.WaitAsync();

        try
        {
            // Second check after acquiring the semaphore: a caller that waited while another
            // finished initialization returns here, and the finally block still releases the
            // semaphore.
            if (isInitialized)
            {
                return;
            }

            StatsigOptions options = new StatsigOptions(
                null,
                new StatsigEnvironment(EnvironmentTier.Production))
            {
                ClientRequestTimeoutMs = connectionTimeoutInMilliseconds
            };

            try
            {
                // Each attempt rebuilds the user from the same clientInstanceInfo; the policy does
                // not handle the 'reinitialize' error, so it reaches the catch below at once.
                await retryPolicy.ExecuteAsync(() =>
                    StatsigClient.Initialize(clientSdkKey, BuildUser(clientInstanceInfo), options));
            }
            catch (InvalidOperationException ex) when (ex.Message.Contains("reinitialize", StringComparison.OrdinalIgnoreCase))
            {
                logger.Warning("Statsig client reported it is already initialized. Continuing with existing state.");
            }

            isInitialized = true;
        }
        catch (Exception ex)
        {
            logger.Error("StatSig initialization failed after retries: {Exception}", ex);
            isInitialized = false;
            throw new FeatureGatesClientInitializationException(ex);
        }
        finally
        {
            initializeSemaphore.Release();
        }
    }

    public async Task UpdateUserAsync(ClientInstanceInfo clientInstanceInfo)
    {
        if (!isInitialized)
        {
            await InitializeAsync(clientInstanceInfo);
        }

        // On the first call the same user was already passed to Initialize, so it is sent twice.
        await StatsigClient.UpdateUser(BuildUser(clientInstanceInfo));
    }

    public async Task<bool> CheckGateAsync(string gate, ClientInstanceInfo clientInstanceInfo)
    {
        if (!isInitialized)
        {
            // clientInstanceInfo is used only here; the gate is evaluated for the user given at
            // initialization or by the latest UpdateUserAsync.
            await InitializeAsync(clientInstanceInfo);
        }

        return StatsigClient.CheckGate(gate);
    }

    private StatsigUser BuildUser(ClientInstanceInfo clientInstanceInfo)
    {
        // InstanceId becomes the Statsig user ID; the account and organisation IDs are added as
        // custom IDs under the keys 'accountId' and 'organizationId'.
        StatsigUser user = new StatsigUser
        {
            UserID = clientInstanceInfo.InstanceId
        };

        user.AddCustomID("accountId", clientInstanceInfo.AccountId);
        user.AddCustomID("organizationId", clientInstanceInfo.OrganisationId);

        return user;
    }

    public void Dispose()
    {
        try
        {
            // Wait returns false on timeout, and that result is ignored; a faulted shutdown makes
            // Wait throw an AggregateException, which is logged instead of propagated.
            StatsigClient.Shutdown().Wait(TimeSpan.FromMilliseconds(shutdownTimeoutInMilliseconds));
        }
        catch (Exception ex)
        {
            logger.Warning("Exception while shutting down StatSig: {Exception}", ex);
        }
    }

    /// <summary>
    /// Wipes the Statsig local persistent store after a corrupt cache was detected.
    /// </summary>
    /// <remarks>
    /// Every JSON file in the store folder is replaced with an empty object so the SDK can rebuild its state.
    /// </remarks>
    private void ResetCorruptedStore()
    {
        if (storeFilePath == null)
        {
            logger.Warning("Statsig store appears corrupted but storage folder was not configured. Cannot reset.");
            return;
        }

        try
        {
            logger.Warning("Statsig store appears corrupted. Resetting to allow recovery.");

            string? directory = Path.GetDirectoryName(storeFilePath);

            if (directory != null)
            {
                // GetFiles searches only the top directory, so JSON files in subfolders are left
                // untouched.
                foreach (string file in Directory.GetFiles(directory, "*.json"))
                {
                    File.WriteAllText(file, "{}");
                }
            }
        }
        catch (Exception ex)
        {
            logger.Error("Failed to reset corrupted Statsig store: {Exception}", ex);
        }
    }

    private static bool IsCausedByJsonReaderException(Exception ex)
    {
        // Follows the single InnerException chain, which for an AggregateException reaches only
        // its first inner exception.
        for (Exception? current = ex; current != null; current = current.InnerException)
        {
            if (current is JsonReaderException)
            {
                return true;
            }
        }

        // Every inner exception of an aggregate is therefore also searched recursively, including
        // each one's own chain.
        if (ex is AggregateException aggregate)
        {
            return aggregate.InnerExceptions.Any(IsCausedByJsonReaderException);
        }

        return false;
    }

    private AsyncRetryPolicy CreateRetryPolicy()
    {
        AsyncRetryPolicy policy = Policy
            .Handle<Exception>(ex =>
                !(ex is InvalidOperationException && ex.Message.Contains("reinitialize", StringComparison.OrdinalIgnoreCase)))
            .WaitAndRetryAsync(
                retryCount: maxRetryCount,
                sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt - 1)),
                onRetryAsync: (lastException, waitTime, tryCount, _) =>
                {
                    logger.Info(
                        "StatSig initialization failed. Retrying after {WaitTime} seconds. (Try {TryCount} of {MaxTries}). Exception: {Exception}",
                        waitTime.TotalSeconds,
                        tryCount,
                        maxRetryCount,
                        lastException);

                    // The reset runs before the wait for the next attempt; after the final failed
                    // attempt onRetryAsync is not called, so no reset happens then.
                    if (IsCausedByJsonReaderException(lastException))
                    {
                        ResetCorruptedStore();
                    }

                    return Task.CompletedTask;
                });

        return policy;
    }
}
