using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DeepL.Utilities;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;
using Serilog;
using Serilog.Events;
using Xunit;
using ILogger = DeepL.Utilities.Logging.ILogger;

namespace DeepL.Tests.Utilities;

public class LoggerTests
{
    [Fact]
    public void AnEventLoggedBeforeTheFileSinkIsReadyReachesTheLogFileAndTheObservers()
    {
        // A unique folder, so parallel runs never share a log file.
        var folder = Path.Combine(Path.GetTempPath(), "deepl-logger-test-" + Guid.NewGuid().ToString("N"));
        var marker = Guid.NewGuid().ToString("N");
        var enricher = new ObservingEnricher();
        try
        {
            // Building the logger calls the enricher, which blocks until Release. The file sink
            // therefore does not exist yet when the event below is logged.
            ILogger logger = new Logger(
                new TempLogFileProvider(folder),
                new DateDateTimeSource(),
                new ProgramArguments([]),
                new Lazy<IEnumerable<ISerilogConfigurationEnricher>>(() => [enricher]));

            // The file logger is still being built (held in the enricher), so the event waits in the observer cache.
            logger.Info("Translated {Count} texts for {Marker}", 3, marker);
            // Releasing only after logging guarantees the event was cached before the sinks were
            // ready.
            enricher.Release.Set();

            Assert.True(enricher.Observed.Wait(TimeSpan.FromSeconds(10)));
            // RenderMessage quotes the string value; the file line below shows it bare.
            Assert.Equal($"Translated 3 texts for \"{marker}\"", enricher.Event!.RenderMessage());

            // Disposing flushes the file sink before the file is read.
            logger.Dispose();
            // Exactly one line: the cached event is written once, not once from the cache and once
            // again.
            var logLine = Assert.Single(File.ReadAllLines(Path.Combine(folder, "deepl.log")));
            Assert.EndsWith($"[INF] Translated 3 texts for {marker}", logLine);
        }
        finally
        {
            // Setting Release again is harmless, and it keeps a failed assertion from leaving the
            // builder waiting out its 10 s.
            enricher.Release.Set();
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }

    // An extra log target as the program attaches them (like Sentry's): it observes every event through
    // WriteTo.Observers, and holds the file logger back until the test has logged.
    private sealed class ObservingEnricher : ISerilogConfigurationEnricher
    {
        public ManualResetEventSlim Release { get; } = new();
        public ManualResetEventSlim Observed { get; } = new();
        public LogEvent? Event { get; private set; }

        public LoggerConfiguration Enrich(ILogger logger, LoggerConfiguration config)
        {
            // The hold is bounded by 10 s, so a test that never releases still finishes.
            Release.Wait(TimeSpan.FromSeconds(10));
            return config.WriteTo.Observers(events => events.Subscribe(logEvent =>
            {
                Event = logEvent;
                Observed.Set();
            }));
        }
    }

    private sealed class TempLogFileProvider(string folder) : ILogFileProvider
    {
        public string DeepLLogDirectory => folder;
        public string[] DeepLLogFileNames => [];
        public string[] AdditionalLogFileNames => [];
    }
}
