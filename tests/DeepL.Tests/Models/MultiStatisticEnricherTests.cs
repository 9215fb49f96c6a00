using System;
using System.Collections.Generic;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Statistics.Enricher;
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
        // The failing enricher sits between two others, so the one after it shows the run goes on
        // past a failure.
        var enricher = new MultiStatisticEnricher(logger,
        [
            new CultureStatisticEnricher { CurrentCultureInfo = new FakeCultureInfo("de-DE") },
            new FailingEnricher(),
            new AppInfoStatisticEnricher(new FakeAppInfo("1.2.3", instanceId, "10.0.19045"))
        ]);
        var statistic = new AppQuitStatistic();

        enricher.Enrich(statistic);

        Assert.Equal("de-DE", statistic.ClientInformation.UiLanguage?.Name);
        Assert.Equal(instanceId, statistic.ClientInformation.AppInformation.InstanceId);
        // The failure is logged once as a warning and not rethrown.
        Assert.Equal(Severity.Warning, Assert.Single(logger.Severities));
    }

    private sealed class FailingEnricher : IStatisticEnricher
    {
        public void Enrich(Statistic statistic) => throw new InvalidOperationException("source not available");
    }

    private sealed class RecordingLogger : ILogger
    {
        public List<Severity> Severities { get; } = [];
        /// <summary>
        /// Only the severity is recorded; the template and arguments are dropped.
        /// </summary>
        public void Log(Severity severity, string template, params object[] args) => Severities.Add(severity);
        public bool IsEnabled(Severity severity) => true;
        public IDisposable LogStartAndEnd(Severity severity, string procedureName = "") => new NoOp();
        public void CloseAndFlush() { }
        public void Dispose() { }
        private sealed class NoOp : IDisposable { public void Dispose() { } }
    }
}
