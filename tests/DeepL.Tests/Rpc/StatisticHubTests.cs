using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Localization;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Statistics.Enricher;
using DeepL.Rpc.Statistics;
using DeepL.Rpc.Statistics.Resilience;
using DeepL.StandIn;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.UiTest;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Statistics;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DeepL.Tests.Rpc;

public class StatisticHubTests
{
    [Fact]
    public async Task APublishedStatisticArrivesAtTheStatisticsServiceMapped()
    {
        await using var server = StandInServer.Start();
        var plumbing = new GrpcPlumbing(server);
        var logger = NullLogger.Instance;
        var app = new FakeAppInfo(instanceId: Guid.NewGuid());
        // The routes come from the plumbing's settings, where the statistics route is the server's
        // gRPC address.
        var routes = new RouteConfiguration(plumbing.Settings, new BaseRouteConfiguration(plumbing.Settings), app,
            new CultureParameterWorkaround(), new FakeCultureInfo());
        // Every mapper, as the container lists them
        var mappers = LoadableTypes(typeof(IStatisticMapper).Assembly)
            .Where(type => typeof(IStatisticMapper).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
            .Select(type => (IStatisticMapper)Activator.CreateInstance(type)!);
        // The mapper query is deferred: each enumeration creates new mappers. Activator throws for
        // any mapper without a public parameterless constructor.
        var converter = new WindowsStatisticConverter(mappers);
        var enricher = new MultiStatisticEnricher(logger, [new AppInfoStatisticEnricher(app)]);
        // The sender pushes through plumbing.Context. The statistic therefore travels the same
        // gRPC channel set-up as in the app.
        using var sender = new StatisticSender(routes, new SentStatisticManager((statistic, response) => new SentStatistic(statistic, response)),
            converter, enricher, new PushStatisticRetryPolicy(logger),
            receiver => new StatisticBuffer(receiver, new AppIndependentSchedulersOwner(), logger), plumbing.Context);
        // With no --uitest argument this is not a UI-test run, so the factory takes RpcFactory.
        // FileFactory throws if it is ever taken.
        var uiTestManager = new UiTestManager(new ProgramArguments([]), new NoUiTestDirectory(), new FileSystem(lines => new IniFile(lines)));
        var factory = new StatisticSenderFactory
        {
            UiTestManager = uiTestManager,
            RpcFactory = () => sender,
            FileFactory = () => throw new InvalidOperationException("not a UI test")
        };
        var eventAggregator = new EventAggregator();
        using var hub = new StatisticHub(eventAggregator, factory, logger, new NoExperiments());

        eventAggregator.Publish<Statistic>(new ClosedStatistic()); // no process: not to be sent
        eventAggregator.Publish<Statistic>(new AccountBarStatistic(AccountBarStatistic.Action.UpgradeClicked, ViewOpenedKind.Translator));
        // Sends what is buffered now, so the assertion below does not depend on the buffer's own
        // schedule.
        hub.FlushBufferedStatistics();

        // Single: the ClosedStatistic published first must not arrive.
        var received = JObject.Parse(Assert.Single(server.ReceivedStatistics));
        Assert.Equal("AccountBarStatistic", (string?)received["eventName"]);
        Assert.Equal("Translator", (string?)received["pageName"]);
        Assert.Equal("UpgradeClicked", (string?)received["fields"]?["user_action"]);
        // AppInfoStatisticEnricher adds the instance id, which the server receives under
        // clientInformation.
        Assert.Equal(app.InstanceId.ToString(), (string?)received["clientInformation"]?["instanceId"]);
    }

    [Fact]
    public void InAUiTestRunAStatisticGoesToTheUiTestFileInsteadOfTheServer()
    {
        // A fresh folder named by a new GUID, so no earlier run's files are present.
        var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        var logger = NullLogger.Instance;
        var app = new FakeAppInfo(instanceId: Guid.NewGuid());
        // --uitest=7 makes this a UI-test run with id 7, whose data goes in a subfolder named 7.
        var uiTestManager = new UiTestManager(new ProgramArguments(["--uitest=7"]), new UiTestDirectory(directory),
            new FileSystem(lines => new IniFile(lines)));
        var mappers = LoadableTypes(typeof(IStatisticMapper).Assembly)
            .Where(type => typeof(IStatisticMapper).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
            .Select(type => (IStatisticMapper)Activator.CreateInstance(type)!);
        // ImmediateSchedulers let the write happen without a background wait. The file is read
        // right after Publish.
        using var fileSender = new StatisticSenderToFile(uiTestManager)
        {
            HaveBackgroundScheduler = new ImmediateSchedulers(),
            Logger = logger,
            SentStatisticListener = new SentStatisticManager((statistic, response) => new SentStatistic(statistic, response)),
            MultiStatisticsEnricher = new MultiStatisticEnricher(logger, [new AppInfoStatisticEnricher(app)]),
            WindowsStatisticConverter = new WindowsStatisticConverter(mappers)
        };
        // RpcFactory throws, so taking the server path in a UI-test run fails the test.
        var factory = new StatisticSenderFactory
        {
            UiTestManager = uiTestManager,
            RpcFactory = () => throw new InvalidOperationException("a UI test sends nothing to the server"),
            FileFactory = () => fileSender
        };
        var eventAggregator = new EventAggregator();
        using var hub = new StatisticHub(eventAggregator, factory, logger, new NoExperiments());

        eventAggregator.Publish<Statistic>(new AccountBarStatistic(AccountBarStatistic.Action.UpgradeClicked, ViewOpenedKind.Translator));

        // One statistic published gives exactly one line in the statistics file.
        var line = Assert.Single(File.ReadAllLines(Path.Combine(directory, "7", StatisticSenderToFile.StatisticsFileName)));
        Assert.Equal("AccountBarStatistic", (string?)JObject.Parse(line)["eventName"]);

        // A second UI-test run with the same id starts from an empty data folder.
        _ = new UiTestManager(new ProgramArguments(["--uitest=7"]), new UiTestDirectory(directory), new FileSystem(lines => new IniFile(lines)));
        // Constructing the manager again for id 7 emptied the folder the first run wrote into.
        Assert.Empty(Directory.GetFiles(Path.Combine(directory, "7")));
        Directory.Delete(directory, true);
    }

    // The assembly's types that load without WPF
    private static IEnumerable<Type> LoadableTypes(Assembly assembly)
    {
        // GetTypes throws when some types cannot load, for instance ones that need WPF.
        try
        {
            return assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException exception)
        {
            // The exception still lists the types that did load, with nulls for the rest. OfType
            // drops the nulls.
            return exception.Types.OfType<Type>();
        }
    }

    private sealed class NoUiTestDirectory : IUiTestDataDirectoryProvider
    {
        /// <summary>
        /// An empty path: this is not a UI-test run, so no data folder is used.
        /// </summary>
        public string UiTestDataDirectory => "";
    }

    private sealed class UiTestDirectory(string directory) : IUiTestDataDirectoryProvider
    {
        public string UiTestDataDirectory => directory;
    }

    private sealed class NoExperiments : IAbManageExperiments
    {
        public IReadOnlyList<IAbExperiment> ExperimentsInApp => [];
        /// <summary>
        /// With no experiments, every lookup finds none.
        /// </summary>
        public IAbExperiment? TryGetAssignedExperiment(string experimentName) => null;
    }
}
