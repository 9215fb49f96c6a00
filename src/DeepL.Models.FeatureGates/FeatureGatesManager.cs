/*
 * Keeps per-user feature gate states and answers IsOn from an in-memory map. Each user seen on the
 * user stream, starting with the current one, triggers work on the background scheduler. That work
 * first updates the client adapter's user, then checks every gate through the adapter, falling
 * back to persisted values. The results are merged with any local overwrite flags from persistence
 * and written back. On the first completed load they become the map that IsOn reads.
 */
using System.Collections.Concurrent;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.App;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Statsig;

namespace DeepL.Models.FeatureGates;

/// <summary>
/// Feature Gate Manager
/// </summary>
sealed internal class FeatureGatesManager : IFeatureGatesManager, IContainerInstance, IDisposable
{
    private readonly IFeatureGatesClientAdapter featureGatesClientAdapter;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    private readonly IFeatureGatesPersistence featureGatesPersistence;
    private readonly ILogger logger;
    private ClientInstanceInfo currentInstanceInfo;
    /// <summary>
    /// Replaced whole by the first load. Until then it is empty, and IsOn answers false for every
    /// gate.
    /// </summary>
    private ConcurrentDictionary<FeatureGate, FeatureGateItem> allFeatureGates = new();
    private readonly CompositeDisposable compositeDisposable = new();
    /// <summary>
    /// Cleared after the first load, so later user changes persist fresh statuses without swapping
    /// the in-memory map.
    /// </summary>
    private bool isFirstLoad = true;

    /// <summary>
    /// Feature Gate Manager
    /// </summary>
    /// <param name="featureGatesClientAdapter"></param>
    /// <param name="currentUser"></param>
    /// <param name="appInfo"></param>
    /// <param name="haveBackgroundScheduler"></param>
    /// <param name="featureGatesPersistence"></param>
    /// <param name="logger"></param>
    public FeatureGatesManager(
        IFeatureGatesClientAdapter featureGatesClientAdapter,
        ICurrentUser currentUser,
        IAppInfo appInfo,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        IFeatureGatesPersistence featureGatesPersistence,
        ILogger logger)
    {
        this.featureGatesClientAdapter = featureGatesClientAdapter;
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.featureGatesPersistence = featureGatesPersistence;
        this.logger = logger;
        currentInstanceInfo = new ClientInstanceInfo(appInfo.InstanceId.ToString(), currentUser.User.UserId.ToString(), currentUser.User.OrganisationId);

        // StartWith makes the current user load gates at once. DistinctUntilChanged drops repeated
        // users, so the same user is not reloaded twice in a row.
        currentUser.ObserveUserChanges
            .StartWith(currentUser.User)
            .DistinctUntilChanged()
            .ObserveOn(haveBackgroundScheduler.BackgroundScheduler)
            .Subscribe(user => UpdateFeatureGatesOnUserChange(currentUser, appInfo, user))
            .DisposeLaterBy(compositeDisposable);
    }

    private void UpdateFeatureGatesOnUserChange(ICurrentUser currentUser, IAppInfo appInfo, IUser user)
    {
        // Built from currentUser.User rather than the user parameter. It is shared with
        // DetermineRemoteStatusForFeatureGate, which passes it on every gate check.
        currentInstanceInfo = new ClientInstanceInfo(appInfo.InstanceId.ToString(), currentUser.User.UserId.ToString(), currentUser.User.OrganisationId);
        haveBackgroundScheduler.BackgroundScheduler.ScheduleAsync(async () =>
        {
            try
            {
                // The adapter is told the user before any gate is checked. A failure here skips
                // the whole load and is only logged.
                await featureGatesClientAdapter.UpdateUserAsync(currentInstanceInfo);
                await LoadGateStatusesAsync(user);
            }
            catch(FeatureGatesClientInitializationException)
            {
                logger.Info("Feature Gates client user features could not be updated due to client initialization failure.");
            }
            catch(Exception ex)
            {
                logger.Error("Feature Gates client user features could not be updated due to {exception}", ex);
            }
        });
    }

    private async Task LoadGateStatusesAsync(IUser user)
    {
        var updatedGates = await UpdateFeatureGateStatuses(user);
        if (isFirstLoad)
        {
            isFirstLoad = false;
            allFeatureGates = new ConcurrentDictionary<FeatureGate, FeatureGateItem>(updatedGates);   
        }
        
    }

    private async Task<Dictionary<FeatureGate, FeatureGateItem>> UpdateFeatureGateStatuses(IUser user)
    {
        var persistedGates = featureGatesPersistence.Get(user.UserId);
        var updatedStatuses = new Dictionary<FeatureGate, FeatureGateItem>();
        
        logger.Info("Updating feature gate status for user");
        
        // A value shared by two names, such as RegionalizationSupportGate and NextGenCheckout,
        // comes up twice. The indexer assignment below keeps the second result instead of throwing
        // as Add would.
        foreach (FeatureGate enumValue in Enum.GetValues(typeof(FeatureGate)))
        {
            if(enumValue == FeatureGate.Unspecified)
                continue;
            
            logger.Info("Determining feature gate status for gate: " + enumValue.ToValue());
            var persistedFeature = persistedGates.FirstOrDefault(fg => fg.GateName == enumValue);
            // Example: if the adapter throws and the persisted remote status was true, the gate
            // stays true. With no persisted item it falls back to false.
            var isNewGateStatus = await DetermineRemoteStatusForFeatureGate(enumValue, persistedFeature?.RemoteStatus ?? false);
            // This constructor creates a new Id and builds the user id string with
            // GetHashedUserId. Only the local overwrite flags are carried over from persistence.
            var retrievedFeatureItem = new FeatureGateItem(
                userId: user.UserId,
                gateName: enumValue,
                remoteStatus: isNewGateStatus,
                overwriteStatus: persistedFeature?.OverwriteStatus ?? false,
                isOverwritten: persistedFeature?.IsOverwritten ?? false);
            updatedStatuses[enumValue] = retrievedFeatureItem;
            
            var overWritenStatus = retrievedFeatureItem.IsOverwritten ? retrievedFeatureItem.OverwriteStatus.ToString() : "N/A";
            logger.Info($"Feature gate status for: {enumValue.ToValue()} is: {isNewGateStatus} with local overwritten status: {overWritenStatus} ");
        }
        
        // Persists the full set for the user, including gates whose remote check used the
        // fallback.
        featureGatesPersistence.Update(user.UserId, updatedStatuses.Values.ToList());

        return updatedStatuses;
    }

    private async Task<bool> DetermineRemoteStatusForFeatureGate(FeatureGate enumValue, bool fallBackValue)
    {
        try
        {
            return await featureGatesClientAdapter.CheckGateAsync(enumValue.ToValue(), currentInstanceInfo);
        }
        catch (FeatureGatesClientInitializationException)
        {
            logger.Info("Feature Gates client initialization failed. Using fallback gate value");
            return fallBackValue;
        }
        catch(Exception ex)
        {
            logger.Error("Could not determine feature gate status for gate {gate} with {exception}", enumValue.ToValue(), ex);
            return fallBackValue;
        }
    }

    public bool IsOn(FeatureGate featureGate)
    {
        // A local overwrite wins: IsOverwritten true with OverwriteStatus false turns the gate off
        // even when RemoteStatus is true. A gate missing from the map is off.
        if(allFeatureGates.TryGetValue(featureGate, out var featureGateStatus))
            return featureGateStatus.IsOverwritten ? featureGateStatus.OverwriteStatus  : featureGateStatus.RemoteStatus;
        else
            return false;
    }
    
    /// <summary>
    /// Dispose feature gate manager class
    /// </summary>
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
