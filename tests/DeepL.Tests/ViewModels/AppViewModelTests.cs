using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using DeepL.Models.ABExperimentation;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Localization;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Enricher;
using DeepL.Rpc.Statistics;
using DeepL.Rpc.Statistics.Mappers;
using DeepL.Rpc.Statistics.Resilience;
using DeepL.StandIn;
using DeepL.Tests.Rpc;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.UiTest;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Statistics;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class AppViewModelTests
{
    // The feature usage history database: one feature used once.
    private sealed class UsedOnce : IFeatureUsageHistory
    {
        /// <summary>
        /// The only record. The test expects its feature to arrive as "translate_shortcut" and its
        /// user type as "Free" in the statistic's feature_usage_history field. A fixed timestamp
        /// keeps the record the same on every run.
        /// </summary>
        public List<FeatureUsageHistoryItem> Records { get; } =
        [
            new(Guid.NewGuid(), Features.TranslateShortcut.ToValue(), "user", FeatureUsageUserType.Free,
                new DateTimeOffset(2026, 12, 1, 8, 0, 0, TimeSpan.Zero), 1)
        ];

        /// <summary>
        /// The test relies on only Records being read. Any other member throws, so an unexpected
        /// call fails the test instead of passing quietly.
        /// </summary>
        public IObservable<Unit> ObserveRecordChanges => throw new NotSupportedException();
        public bool RecordUsage(Features feature) => throw new NotSupportedException();
        public bool RecordUsage(string feature) => throw new NotSupportedException();
        public bool DeleteAll() => throw new NotSupportedException();
        public FeatureUsageHistoryItem GetUsageHistory(string feature) => throw new NotSupportedException();
    }

    private sealed class NoExperiments : IAbManageExperiments
    {
        public IReadOnlyList<IAbExperiment> ExperimentsInApp => [];
        public IAbExperiment? TryGetAssignedExperiment(string experimentName) => null;
    }

    private sealed class NoUiTestDirectory : IUiTestDataDirectoryProvider
    {
        public string UiTestDataDirectory => "";
    }

    [Fact]
    public async Task TheStartStatisticReachesTheStatisticsServiceWhenTheBufferIsFlushed()
    {
        await using var server = StandInServer.Start();
        var plumbing = new GrpcPlumbing(server);
        var logger = NullLogger.Instance;
        var routes = new RouteConfiguration(plumbing.Settings, new BaseRouteConfiguration(plumbing.Settings), plumbing.AppInfo,
            new CultureParameterWorkaround(), new FakeCultureInfo());
        // Only AppStartedStatisticMapper is registered, so the start statistic is the one kind
        // this sender can convert. The StatisticBuffer holds statistics until they are flushed.
        using var sender = new StatisticSender(routes, new SentStatisticManager((statistic, response) => new SentStatistic(statistic, response)),
            new WindowsStatisticConverter([new AppStartedStatisticMapper()]), new MultiStatisticEnricher(logger, []),
            new PushStatisticRetryPolicy(logger),
            receiver => new StatisticBuffer(receiver, new AppIndependentSchedulersOwner(), logger), plumbing.Context);
        // With no program arguments and an empty UI test directory, the file sender must not be
        // chosen. If it were, this factory throws and the test fails.
        var factory = new StatisticSenderFactory
        {
            UiTestManager = new UiTestManager(new ProgramArguments([]), new NoUiTestDirectory(), new FileSystem(lines => new IniFile(lines))),
            RpcFactory = () => sender,
            FileFactory = () => throw new InvalidOperationException("not a UI test")
        };
        var events = new EventAggregator();
        using var hub = new StatisticHub(events, factory, logger, new NoExperiments());
        // The test depends on publishing and flushing never using the first dependency.
        var appViewModel = new AppViewModel(null!, events, new UsedOnce(), hub);

        appViewModel.PublishAppStartedStatistic();
        Assert.Empty(server.ReceivedStatistics); // buffered until a batch is due
        appViewModel.FlushBufferedStatistics();

        var received = JObject.Parse(Assert.Single(server.ReceivedStatistics));
        Assert.Equal("AppStartedStatistic", (string?)received["eventName"]);
        // The usage history arrives as a JSON string inside fields, so it is parsed a second time.
        // Single also asserts that exactly the one record of UsedOnce was sent.
        var usage = JArray.Parse((string)received["fields"]!["feature_usage_history"]!).Single();
        Assert.Equal(("translate_shortcut", "Free"), ((string?)usage["Feature"], (string?)usage["UserType"]));
    }
}
