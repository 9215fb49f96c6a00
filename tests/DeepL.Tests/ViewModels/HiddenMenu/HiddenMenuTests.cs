using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Localization;
using DeepL.Models.Session;
using DeepL.Models.Statistics;
using DeepL.PB.Analytics.Windows;
using DeepL.Rpc.Statistics;
using DeepL.Persistence;
using DeepL.Persistence.ABExperimentation;
using DeepL.StandIn;
using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Experiments;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.HiddenMenu.Experiments;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using Newtonsoft.Json;
using Xunit;

namespace DeepL.Tests.ViewModels.HiddenMenu;

public sealed class HiddenMenuTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own folder under the temp path, so tests running side by side or
    /// leftovers of earlier runs never share settings or override files; Dispose removes it.
    /// </summary>
    private readonly string directory = Path.Combine(Path.GetTempPath(), "deepl-tests-" + Guid.NewGuid());

    // The file dialog: the user picks the given file.
    private sealed class ChooseFile(string path) : IDisplayChooseFileDialog
    {
        public string Show(IEnumerable<string> extensions, string? caption = null, string? initialDirectory = null) => path;
        public string[] ShowWithMultiSelection(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null) => [path];
    }

    // The window asking for a web experiment override: the user enters this one.
    private sealed class EnterOverride(CreateWebExperimentOverrideResult result) : IDisplayCreateExperimentOverrideWindow
    {
        public CreateWebExperimentOverrideResult? Show() => result;
    }

    /// <summary>
    /// Never signals a new session and always reports the empty id.
    /// </summary>
    private sealed class NoSessions : ISessionManager
    {
        public IObservable<Guid> ObserveSessionId => Observable.Never<Guid>();
        public Guid SessionId => Guid.Empty;
        public void Signal() { }
    }

    /// <summary>
    /// The server serves no experiments, so only overrides can show up in the web string.
    /// </summary>
    private sealed class NoExperimentsServed : IAbExperimentationRpc
    {
        public Task<IReadOnlyList<IAbExperiment>> GetExperimentsAsync(Guid instanceId) => Task.FromResult<IReadOnlyList<IAbExperiment>>([]);
    }

    /// <summary>
    /// The immediate scheduler runs background work inline, so the asserts see its result without
    /// waiting.
    /// </summary>
    private sealed class Background : IHaveBackgroundScheduler
    {
        public System.Reactive.Concurrency.IScheduler BackgroundScheduler => System.Reactive.Concurrency.ImmediateScheduler.Instance;
    }

    [Fact]
    public async Task TheEnvironmentTabSelectsASettingsFileAndTheRoutesFollowIt()
    {
        await using var server = StandInServer.Start();
        var paths = new TempAppSpecificPaths(directory);
        var fileSystem = new FileSystem(lines => new IniFile(lines));
        Directory.CreateDirectory(paths.HiddenMenuFolder); // the folder that makes the hidden menu available
        var environmentFile = Path.Combine(paths.HiddenMenuFolder, "local.settings.json");
        File.WriteAllText(environmentFile, server.CreateSettingsJson());
        var builtIn = new OriginalSettings();

        var environmentTab = new HiddenMenuEnvironmentViewModel(null!, new ChooseFile(environmentFile), paths, NullLogger.Instance,
            (path, settings) => new HiddenMenuEnvironmentFileCustomViewModel(path, settings, NullLogger.Instance, fileSystem),
            new EventAggregator(), fileSystem, builtIn);
        // Add takes the file the dialog returns, and Select then makes it the environment the next
        // run reads.
        environmentTab.Add.Execute(null);
        environmentTab.Select.Execute(null);

        // The next run reads the selected environment.
        var settings = new GetSettings(paths, builtIn, NullLogger.Instance).Get();
        var routes = new RouteConfiguration(settings, new BaseRouteConfiguration(settings), new FakeAppInfo(), new CultureParameterWorkaround(), new FakeCultureInfo());
        var expected = JsonConvert.DeserializeObject<SettingsDto>(server.CreateSettingsJson())!;
        // A Uri of a bare host prints with a trailing slash; trimming both sides compares the
        // routes whether or not either one ends in a slash.
        Assert.Equal(expected.StatisticsRoute.TrimEnd('/'), routes.StatisticsUrl.ToString()!.TrimEnd('/'));
        Assert.Equal(expected.Address, settings.Address);
        Assert.NotEqual(builtIn.Address, settings.Address);
    }

    [Fact]
    public void AWebExperimentOverrideFromTheExperimentsTabReachesTheWebApp()
    {
        var (experimentsTab, experimentsForWeb, _) = CreateExperiments(new CreateWebExperimentOverrideResult("web-test", 77, AbVariant.B));

        experimentsTab.CreateWebExperimentOverrideCommand.Execute(null);

        Assert.Contains(experimentsTab.ExperimentOverrides, row => row is { Name: "web-test", Id: 77, Type: AbExperimentType.Web });
        // Worked example: id 77 and name web-test, then variant B written as 2 (variant A gives 1
        // in the next test).
        Assert.Equal("77.web-test.2.0", experimentsForWeb.ExperimentsStringForWeb);
    }

    [Fact]
    public void AnOverrideWithTheNameOfAKnownExperimentIsRefused()
    {
        var (experimentsTab, experimentsForWeb, events) = CreateExperiments(new CreateWebExperimentOverrideResult("web-test", 78, AbVariant.A));
        var notifications = new List<Notification>();
        using var subscription = events.Observe<Notification>().Subscribe(notifications.Add);

        experimentsTab.CreateWebExperimentOverrideCommand.Execute(null);
        // The second run enters the same name again. It must be refused with exactly one
        // notification and must leave the first override (variant A, the 1) untouched.
        experimentsTab.CreateWebExperimentOverrideCommand.Execute(null);

        Assert.Single(experimentsTab.ExperimentOverrides);
        Assert.Equal("Experiment web-test already exists.", Assert.Single(notifications).Text);
        Assert.Equal("78.web-test.1.0", experimentsForWeb.ExperimentsStringForWeb);
    }

    [Fact]
    public void TheStatisticsTabListsTheSentStatisticsUpToTheKeptNumber()
    {
        var sentStatistics = new SentStatisticManager((statistic, response) => new SentStatistic(statistic, response));
        var statisticsTab = new SentStatisticsViewModel(sentStatistics, sent => new SentStatisticViewModel(sent),
            new ImmediateSchedulers());

        // Sends one more than the kept number, ids 1 to MaxSentStatistics + 1, so exactly one
        // statistic has to drop out.
        for (var eventId = 1; eventId <= sentStatistics.MaxSentStatistics + 1; eventId++)
            sentStatistics.OnStatisticSent(new WindowsStatistic { EventId = eventId, EventName = "event", PageName = "page", Timestamp = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTimeOffset(DateTimeOffset.UnixEpoch) }, ISentStatistic.SendResponse.Successfully);

        Assert.Equal(sentStatistics.MaxSentStatistics, statisticsTab.SentStatistics.Count);
        // After the overflow the list runs from id 2 to MaxSentStatistics + 1. The first one sent
        // is gone, and the list keeps the order of sending.
        Assert.Equal([2, sentStatistics.MaxSentStatistics + 1], new[] { statisticsTab.SentStatistics[0].EventId, statisticsTab.SentStatistics[^1].EventId });
    }

    // The Experiments tab and the web experiments string as the container joins them, on the overrides file.
    private (HiddenMenuExperimentViewModel, AbExperimentsViewModel, EventAggregator) CreateExperiments(CreateWebExperimentOverrideResult entered)
    {
        var paths = new TempAppSpecificPaths(directory);
        var logger = NullLogger.Instance;
        var serializer = new JsonPersistenceSerializer(logger);
        Func<string, IStreamProvider> streams = path => new FileStreamProvider(path);
        var factory = new AbExperimentFactory();
        // AbManageExperiments and AbFlagSystem need each other, so the flag system is declared
        // first and handed over through a Lazy that is only read after the assignment below.
        IAbFlagSystem? flagSystem = null;
        IAbFlagSystemOverwriteContainer overwrites = new AbFlagSystemOverwriteContainer(
            new AbExperimentationOverwritePersistence(
                new AbExperimentationOverridesRepository(paths, streams, serializer, logger),
                (name, id, variant) => new DeepL.Models.ABExperimentation.AbExperimentOverwrite(name, id, variant)));
        var choosers = new AbManageChoosers(new Lazy<IReadOnlyList<IAbExperimentationChooser>>(() => []));
        var manageExperiments = new AbManageExperiments(new AbManageExperimentsConfiguration(),
            new AbExperimentationPersistence(new AbExperimentationRepository(paths, streams, serializer, logger), factory),
            new NoExperimentsServed(), factory, choosers, new NoSessions(), logger, new Lazy<IAbFlagSystem>(() => flagSystem!),
            new Background(), new FakeAppInfo(), new Lazy<IAbFlagSystemOverwriteContainer>(() => overwrites));
        flagSystem = new AbFlagSystem(manageExperiments, overwrites, choosers, (variant, reason) => new AbReasonedVariantChoice(variant, reason));
        var events = new EventAggregator();

        var experimentsTab = new HiddenMenuExperimentViewModel(overwrites, manageExperiments, choosers,
            (id, name, type) => new AbExperimentOverwriteViewModel(id, name, type, overwrites, flagSystem),
            null!, new NoDeveloperOptions(), null!, null!, null!, null!, null!, new FileSystem(lines => new IniFile(lines)),
            events, logger, null!, new EnterOverride(entered));
        return (experimentsTab, new AbExperimentsViewModel { AbManageExperiments = manageExperiments }, events);
    }

    public void Dispose()
    {
        // The statistics test never creates the folder, and Directory.Delete throws on a missing
        // one, so the check is needed.
        if (Directory.Exists(directory))
            Directory.Delete(directory, true);
    }
}
