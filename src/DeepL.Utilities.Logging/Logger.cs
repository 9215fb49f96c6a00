/*
 * Defines the logging contract and three implementations: a main logger, a no-op singleton and a
 * standalone logger that writes prefixed entries to a fixed per-user file. The main logger starts
 * with a Serilog logger whose only sink pushes events into a concurrent queue. A background task
 * then builds the file configuration, applies external enrichers, replaces that logger and replays
 * the queued events into it. Both file-writing loggers use the same rolling-file layout, and both
 * map Severity onto Serilog levels through SeverityMapper.
 */
using Serilog;
using DeepL.Utilities.DI;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Serilog.Events;
using System.Reactive.Disposables;
using System.Diagnostics;
using DeepL.Utilities.Program;
using System.Collections.Generic;
using System.Linq;
using System;
using System.IO;
using System.Reactive;
using System.Globalization;
using System.Threading.Tasks;

namespace DeepL.Utilities.Logging;

public interface ILogger : IDisposable
{
    void Log(Severity severity, string template, params object[] args);
    bool IsEnabled(Severity severity);
    IDisposable LogStartAndEnd(Severity severity, [CallerMemberName] string procedureName = "");

    void CloseAndFlush();

    /// <summary>
    /// These shorthand methods are default interface members that forward to Log with a fixed
    /// severity, so an implementer only has to provide Log.
    /// </summary>
    public void Debug(string template, params object[] args) => Log(Severity.Debug, template, args);

    public void Info(string template, params object[] args) => Log(Severity.Info, template, args);

    public void Warning(string template, params object[] args) => Log(Severity.Warning, template, args);

    public void Error(string template, params object[] args) => Log(Severity.Error, template, args);

    public void Fatal(string template, params object[] args) => Log(Severity.Fatal, template, args);
}

internal sealed class Logger : ILogger, IContainerInstance
{
    private static readonly string logFileName = "deepl.log";

    // the lower number of rolling log files allows easier debugging and is more in line of how a user
    // would be handling it compared to the originally program logger.
    private static readonly int fileSizeLimitBytes = 3145728;
    /// <summary>
    /// 3145728 bytes is 3 × 1024 × 1024, so each file holds up to 3 MiB; at most this many files
    /// are kept unless the program arguments supply LogFileCountMax.
    /// </summary>
    private static readonly int retainedFileCountLimit = 3;

    private readonly IDateTimeSource dateTimeSource;

    private Serilog.ILogger logger;
    /// <summary>
    /// Holds events logged before the file logger exists; it is set to null once drained, which
    /// turns the observer sink's ?.Enqueue into a no-op from then on.
    /// </summary>
    private ConcurrentQueue<LogEvent>? logsCache = new();
    /// <summary>
    /// Set by Dispose and checked once by the background setup before enrichers run; if it is
    /// already set, setup returns without replacing the logger or draining the cache.
    /// </summary>
    private bool isDisposed = false;

    public Logger(ILogFileProvider logFileProvider, IDateTimeSource dateTimeSource, IProgramArguments programArguments, Lazy<IEnumerable<ISerilogConfigurationEnricher>> configEnrichers)
    {
        this.dateTimeSource = dateTimeSource;

        var initialConfig = new LoggerConfiguration();
        // With a debugger attached, the minimum level drops from Serilog's default Information to
        // Debug.
        if (Debugger.IsAttached)
        {
            initialConfig = initialConfig.MinimumLevel.Debug();
        }

        // Until the background task swaps it out, every event goes only to the in-memory queue, so
        // nothing reaches disk or the debug output yet.
        logger = initialConfig
            .WriteTo.Observers(events =>
                events.Subscribe(e =>
                    logsCache?.Enqueue(e)))
            .CreateLogger();

        // Setup runs off the constructor's thread, so construction returns before the file path is
        // read or the enrichers are resolved; callers may log at once and those events are cached.
        Task.Run(() =>
        {
            var logFilePath = Path.Combine(logFileProvider.DeepLLogDirectory, logFileName);

            var fileConfig = new LoggerConfiguration();
            if (Debugger.IsAttached)
            {
                fileConfig = fileConfig.MinimumLevel.Debug();
            }

            // Events go to the debug output and, through an async wrapper, to a rolling file;
            // shared lets several processes append to one file, and when a file reaches the size
            // limit a new one is started and only the newest retained-count files remain.
            fileConfig = fileConfig
                .WriteTo.Debug(LogEventLevel.Debug)
                .WriteTo.Async(asyncConfig =>
                    asyncConfig.File(logFilePath,
                        outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                        formatProvider: CultureInfo.InvariantCulture,
                        fileSizeLimitBytes: fileSizeLimitBytes,
                        shared: true,
                        rollOnFileSizeLimit: true,
                        retainedFileCountLimit: programArguments.LogFileCountMax ?? retainedFileCountLimit));

            if (isDisposed)
            {
                return;
            }

            var enrichedConfig = fileConfig;
            // Enrichers are resolved here on the background thread and applied in turn, each
            // receiving the previous result; they are given this instance, and anything they log
            // now still lands in the cache because the swap has not happened yet.
            foreach (var configEnricher in configEnrichers.Value.ToList())
            {
                enrichedConfig = configEnricher.Enrich(this, enrichedConfig);
            }

            // The logger is swapped before draining so that cached events are written to the new
            // sinks.
            logger = enrichedConfig.CreateLogger();
            DrainInitialLogs();
        });
    }

    /// <summary>
    /// Disposing the Serilog logger disposes its sinks, which lets the async file sink finish
    /// writing.
    /// </summary>
    public void Dispose()
    {
        (logger as IDisposable)?.Dispose();
        isDisposed = true;
    }

    public void Log(Severity severity, string template, params object[] args)
    {
        var serilogSeverity = SeverityMapper.Map(severity);
        logger.Write(serilogSeverity, template, args);
    }

    public bool IsEnabled(Severity severity)
    {
        var serilogSeverity = SeverityMapper.Map(severity);
        return logger.IsEnabled(serilogSeverity);
    }

    public IDisposable LogStartAndEnd(Severity severity, [CallerMemberName] string procedureName = "")
    {
        // Duration comes from the injected time source; for example, starting at 10:00:00 and
        // disposing at 10:00:01.5 logs the TimeSpan text 00:00:01.5000000.
        var timestamp = dateTimeSource.Now;
        Log(severity, "Start {name}", procedureName);
        return Disposable.Create(() => Log(severity, "End {name} (duration: {timespan})", procedureName, (dateTimeSource.Now - timestamp).ToString()));
    }

    public void CloseAndFlush()
    {
        Dispose();
    }

    private void DrainInitialLogs()
    {
        if (logsCache is null)
        {
            return;
        }

        // Each cached LogEvent keeps its original timestamp and level; if any write throws, the
        // replay stops and the rest are dropped by the Clear in finally.
        try
        {
            while (logsCache.TryDequeue(out var logEvent))
            {
                logger.Write(logEvent);
            }
        }
        catch (Exception)
        {
            // still be able to log in debug mode
        }
        finally
        {
            // free for garbage collection
            logsCache.Clear();
            logsCache = null;
        }
    }
}

public sealed class NullLogger : ILogger
{
    private NullLogger()
    {
    }

    /// <summary>
    /// The private constructor combined with this static field makes every caller share one no-op
    /// logger.
    /// </summary>
    public static readonly NullLogger Instance = new();

    public void Log(Severity severity, string template, params object[] args)
    {
    }

    public bool IsEnabled(Severity severity)
    {
        // Returning false lets callers that check IsEnabled skip building log arguments entirely.
        return false;
    }

    public IDisposable LogStartAndEnd(Severity severity, string procedureName = "")
    {
        return Disposable.Empty;
    }

    public void Debug(string template, params object[] args)
    {
    }

    public void Info(string template, params object[] args)
    {
    }

    public void Warning(string template, params object[] args)
    {
    }

    public void Error(string template, params object[] args)
    {
    }

    public void Fatal(string template, params object[] args)
    {
    }

    public void CloseAndFlush()
    {
    }

    public void Dispose()
    {
    }
}

public sealed class ProgramLogger : ILogger
{
    // the lower number of rolling log files allows easier debugging and is more in line of how a user
    // would be handling it compared to the originally program logger.
    private static readonly int fileSizeLimitBytes = 3145728;
    private static readonly int retainedFileCountLimit = 3;
    
    private readonly Serilog.ILogger logger;
    private readonly int programId;

    /// <summary>
    /// Prepends a random four-digit id such as " [4821] " to every template, so lines from separate
    /// instances writing the shared file can be told apart.
    /// </summary>
    private string LogPrefix => $" [{programId}] ";

    public ProgramLogger()
    {
        var now = DateTime.Now;
        // The seed is the current millisecond (0 to 999), and Next(1000, 9999) yields 1000 to 9998
        // because its upper bound is exclusive.
        programId = new Random(now.Millisecond).Next(1000,9999);

        // specialized for program logs / no enrichers
        var logFilePath = Path.Combine(
            global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.ApplicationData),
            "DeepL_SE", "logs", "deepl-program.log");

        // Unlike Logger, this one is built synchronously, has no cache or enrichers, writes to a
        // fixed file under the user's application data folder and keeps 3 files regardless of
        // program arguments.
        var config = new LoggerConfiguration();
        if (Debugger.IsAttached)
        {
            config = config.MinimumLevel.Debug();
        }

        logger = config
            .WriteTo.Debug(LogEventLevel.Debug)
            .WriteTo.Async(asyncConfig =>
                asyncConfig.File(logFilePath,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    formatProvider: CultureInfo.InvariantCulture,
                    fileSizeLimitBytes: fileSizeLimitBytes,
                    shared: true,
                    rollOnFileSizeLimit: true,
                    retainedFileCountLimit: retainedFileCountLimit))
            .CreateLogger();
    }

    public void Log(Severity severity, string template, params object[] args)
    {
        var serilogSeverity = SeverityMapper.Map(severity);
        // The prefix becomes part of the template text itself, so it passes through message
        // formatting together with the caller's placeholders.
        logger.Write(serilogSeverity, LogPrefix + template, args);
    }

    public bool IsEnabled(Severity severity)
    {
        var serilogSeverity = SeverityMapper.Map(severity);
        return logger.IsEnabled(serilogSeverity);
    }

    public IDisposable LogStartAndEnd(Severity severity, [CallerMemberName] string procedureName = "")
    {
        // Start and end timing is not logged here; the returned disposable does nothing.
        return Disposable.Empty;
    }

    public void CloseAndFlush()
    {
        Dispose();
    }

    public void Dispose()
    {
        (logger as IDisposable)?.Dispose();
    }
}

static class SeverityMapper
{
    public static LogEventLevel Map(Severity severity)
    {
        // Critical shares Fatal's value and so maps to Fatal; any value outside the enum falls
        // back to Verbose.
        return severity switch
        {
            Severity.Debug => LogEventLevel.Debug,
            Severity.Info => LogEventLevel.Information,
            Severity.Warning => LogEventLevel.Warning,
            Severity.Error => LogEventLevel.Error,
            Severity.Fatal => LogEventLevel.Fatal,
            _ => LogEventLevel.Verbose,
        };
    }
}
