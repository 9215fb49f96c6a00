using System;
using System.Collections.Generic;
using System.Globalization;
using DeepL.Models.App;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Statistics.Enricher;
using DeepL.Utilities.Culture;
using DeepL.Utilities.Logging;
using Xunit;

namespace DeepL.Tests.Models;

public class MultiStatisticEnricherTests
{
    [Fact]
    public void EveryEnricherFillsTheStatisticEvenWhenOneFails()
    {
        var logger = new RecordingLogger();
        var instanceId = Guid.NewGuid();
        var enricher = new MultiStatisticEnricher(logger,
        [
            new CultureStatisticEnricher { CurrentCultureInfo = new FixedCultureInfo() },
            new FailingEnricher(),
            new AppInfoStatisticEnricher(new FixedAppInfo(instanceId))
        ]);
        var statistic = new AppQuitStatistic();

        enricher.Enrich(statistic);

        Assert.Equal("de-DE", statistic.ClientInformation.UiLanguage?.Name);
        Assert.Equal(instanceId, statistic.ClientInformation.AppInformation.InstanceId);
        Assert.Equal(Severity.Warning, Assert.Single(logger.Severities));
    }

    private sealed class FailingEnricher : IStatisticEnricher
    {
        public void Enrich(Statistic statistic) => throw new InvalidOperationException("source not available");
    }

    private sealed class FixedCultureInfo : ICurrentCultureInfo
    {
        public CultureInfo CurrentCulture { get; } = CultureInfo.GetCultureInfo("de-DE");
        public CultureInfo OsCulture { get; } = CultureInfo.GetCultureInfo("en-US");
    }

    private sealed class FixedAppInfo(Guid instanceId) : IAppInfo
    {
        public Version Version { get; } = new(1, 2, 3);
        public string SemanticVersion => "1.2.3";
        public Guid InstanceId { get; } = instanceId;
        public string OsVersion => "10.0.19045";
    }

    private sealed class RecordingLogger : ILogger
    {
        public List<Severity> Severities { get; } = [];
        public void Log(Severity severity, string template, params object[] args) => Severities.Add(severity);
        public bool IsEnabled(Severity severity) => true;
        public IDisposable LogStartAndEnd(Severity severity, string procedureName = "") => new NoOp();
        public void CloseAndFlush() { }
        public void Dispose() { }
        private sealed class NoOp : IDisposable { public void Dispose() { } }
    }
}
