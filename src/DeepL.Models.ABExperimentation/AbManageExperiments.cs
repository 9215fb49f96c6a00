/*
 * Holds the server-assigned experiment list and merges it with hidden-menu overwrites for the rest
 * of the program. Every update request goes into one subject, whether it comes from a new session
 * id or from the auto-update timer. The pipeline moves each request onto the background scheduler,
 * and Concat starts the next UpdateAsync only after the previous one has finished. UpdateAsync
 * swaps in the whole list at once, so readers work on a single snapshot of the volatile field.
 * ExperimentsInApp gets each variant from the flag system, which reads TryGetAssignedExperiment
 * here in turn.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.App;
using DeepL.Models.Session;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;

namespace DeepL.Models.ABExperimentation;

// Holds the experiments the server assigned to this installation. They start as persisted by the last run and are
// fetched again whenever a session starts and, while auto update is active, every UpdateInterval.
internal sealed class AbManageExperiments : IAbManageExperiments, IAbExperimentsUpdater, IContainerInstance, IDisposable
{
    private readonly IAbManageExperimentsConfiguration configuration;
    private readonly IAbExperimentationPersistence persistence;
    private readonly IAbExperimentationRpc rpc;
    private readonly IAbExperimentFactory experimentFactory;
    private readonly IAbManageChoosers manageChoosers;
    private readonly ILogger logger;
    /// <summary>
    /// Lazy because AbFlagSystem's constructor takes IAbManageExperiments, so neither object could
    /// be built eagerly from the other.
    /// </summary>
    private readonly Lazy<IAbFlagSystem> flagSystem;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    private readonly IAppInfo appInfo;
    private readonly Lazy<IAbFlagSystemOverwriteContainer> overwriteContainer;

    /// <summary>
    /// Each value is one request to refresh the list from the server; inside this class only the
    /// serialising pipeline built in the constructor subscribes to it.
    /// </summary>
    private readonly Subject<Unit> updateRequests = new();
    /// <summary>
    /// Holds the running interval subscription. Assigning a new Disposable disposes the previous
    /// one, and that is how the timer stops.
    /// </summary>
    private readonly SerialDisposable autoUpdates = new();
    private readonly CompositeDisposable compositeDisposable = new();

    /// <summary>
    /// Replaced whole by UpdateAsync on a background thread and read from any thread; volatile
    /// makes each new list visible to readers at once.
    /// </summary>
    private volatile IReadOnlyList<IAbExperiment> assignedExperiments;
    private bool isAutoUpdateActive;

    public AbManageExperiments(
        IAbManageExperimentsConfiguration configuration,
        IAbExperimentationPersistence persistence,
        IAbExperimentationRpc rpc,
        IAbExperimentFactory experimentFactory,
        IAbManageChoosers manageChoosers,
        ISessionManager sessionManager,
        ILogger logger,
        Lazy<IAbFlagSystem> flagSystem,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        IAppInfo appInfo,
        Lazy<IAbFlagSystemOverwriteContainer> overwriteContainer)
    {
        this.configuration = configuration;
        this.persistence = persistence;
        this.rpc = rpc;
        this.experimentFactory = experimentFactory;
        this.manageChoosers = manageChoosers;
        this.logger = logger;
        this.flagSystem = flagSystem;
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.appInfo = appInfo;
        this.overwriteContainer = overwriteContainer;

        // Until the first UpdateAsync succeeds, every lookup answers from the list saved by the
        // last run.
        assignedExperiments = persistence.Load();

        autoUpdates.DisposeLaterBy(compositeDisposable);

        // One update at a time, in the order requested
        updateRequests
            .ObserveOn(haveBackgroundScheduler.BackgroundScheduler)
            .Select(_ => Observable.FromAsync(UpdateAsync))
            .Concat()
            .Subscribe()
            .DisposeLaterBy(compositeDisposable);

        // Subscribed after the pipeline because a Subject drops values sent while it has no
        // subscriber. Each new session id, whatever its value, queues one update.
        sessionManager.ObserveSessionId
            .Subscribe(_ => updateRequests.OnNextUnit())
            .DisposeLaterBy(compositeDisposable);

        // The subject is owned here and is disposed together with the subscriptions on Dispose.
        updateRequests.DisposeLaterBy(compositeDisposable);
    }

    public bool IsAutoUpdateActive
    {
        get => isAutoUpdateActive;
        set
        {
            // Setting the same value again returns early, so a running timer is not restarted and
            // keeps its countdown to the next tick.
            if (isAutoUpdateActive == value)
                return;

            isAutoUpdateActive = value;
            // Observable.Interval first fires one UpdateInterval after this point, not at once.
            // Switching off swaps in Disposable.Empty, which disposes the running timer.
            autoUpdates.Disposable = value
                ? Observable.Interval(configuration.UpdateInterval, haveBackgroundScheduler.BackgroundScheduler)
                            .Subscribe(_ => updateRequests.OnNextUnit())
                : Disposable.Empty;
        }
    }

    /// <summary>
    /// Example: the server list holds X (id 5, breakout 30), and overwrites exist for X and for Y
    /// (stored id 7). The result is X with id 5, breakout 30 and the overwritten variant, followed
    /// by Y with id 7 and breakout 0. Server entries always come first, in server order.
    /// </summary>
    public IReadOnlyList<IAbExperiment> ExperimentsInApp
    {
        get
        {
            // The volatile field is read once, so the name set and the projection below use the
            // same list even if an update lands in between.
            var assigned = assignedExperiments;
            var assignedNames = assigned.Select(experiment => experiment.Name).ToHashSet();

            // The server's own Variant is not copied. CreateExperimentInApp asks the flag system
            // instead, so an overwrite shows up here too.
            var fromServer = assigned
                .Select(experiment => CreateExperimentInApp(experiment.Id, experiment.Name, experiment.Breakout));

            var onlyOverwritten = overwriteContainer.Value.GetOverwrittenNames()
                .Where(name => !assignedNames.Contains(name))
                .Select(name => CreateExperimentInApp(overwriteContainer.Value.TryGetOverwriteIdFor(name), name, 0));

            return fromServer.Concat(onlyOverwritten).ToList();
        }
    }

    public IAbExperiment? TryGetAssignedExperiment(string experimentName)
        => assignedExperiments.FirstOrDefault(experiment => experiment.Name == experimentName);

    /// <summary>
    /// Type is InExperimentAppCode only when a chooser's name matches this name exactly. Every
    /// other experiment is Web, including one that exists only as an overwrite.
    /// </summary>
    private IAbExperiment CreateExperimentInApp(int id, string name, int breakout)
        => experimentFactory.Create(
            id,
            name,
            flagSystem.Value.ChooseVariantFor(name),
            breakout,
            manageChoosers.ImplementedNames.Contains(name) ? AbExperimentType.InExperimentAppCode : AbExperimentType.Web);

    private async Task UpdateAsync()
    {
        try
        {
            // The instance id identifies this installation to the server. ConfigureAwait(false)
            // lets the rest of the method continue on any thread.
            var experiments = await rpc.GetExperimentsAsync(appInfo.InstanceId).ConfigureAwait(false);
            // The list is swapped in before Save, so lookups use the new answer even when Save
            // then throws into the catch.
            assignedExperiments = experiments;
            persistence.Save(experiments);
            logger.Info("Updated A/B experiments: {Experiments}", string.Join(", ", experiments.Select(e => $"{e.Id} {e.Name}={e.Variant}")));
        }
        catch (Exception e)
        {
            // Every failure is caught and logged here, so the inner observable never errors and
            // Concat keeps serving later requests.
            logger.Warning("Could not update A/B experiments, keeping the {Count} known ones: {Exception}", assignedExperiments.Count, e);
        }
    }

    /// <summary>
    /// Stops the timer, both subscriptions and the subject in one call.
    /// </summary>
    public void Dispose() => compositeDisposable.Dispose();
}
