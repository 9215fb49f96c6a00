// Stand-in for Sentry.Serilog (not served): the Serilog sink that reports to Sentry through the served SDK.
// Creating it initialises the SDK with the caller's options; each log event at or above
// MinimumBreadcrumbLevel becomes a breadcrumb, and each at Error or above is captured as a Sentry event
// (with its exception). Disposing it (when the logger is disposed) flushes and closes the SDK.
using System;
using Serilog.Core;
using Serilog.Events;

namespace Sentry.Serilog;

internal sealed class SentrySink : ILogEventSink, IDisposable
{
    private const LogEventLevel minimumEventLevel = LogEventLevel.Error;

    private readonly LogEventLevel minimumBreadcrumbLevel;
    private readonly IDisposable sdk;

    public SentrySink(SentrySerilogOptions options)
    {
        minimumBreadcrumbLevel = options.MinimumBreadcrumbLevel;
        sdk = SentrySdk.Init(options);
    }

    public void Emit(LogEvent logEvent)
    {
        string message = logEvent.RenderMessage();
        string? category = logEvent.Properties.TryGetValue("SourceContext", out var sourceContext)
            && sourceContext is ScalarValue { Value: string context }
            ? context
            : null;

        if (logEvent.Level >= minimumEventLevel)
        {
            var sentryEvent = new SentryEvent(logEvent.Exception)
            {
                Message = new SentryMessage { Message = logEvent.MessageTemplate.Text, Formatted = message },
                Level = ToSentryLevel(logEvent.Level),
                Logger = category
            };
            SentrySdk.CaptureEvent(sentryEvent);
        }

        if (logEvent.Level >= minimumBreadcrumbLevel)
        {
            SentrySdk.AddBreadcrumb(
                message,
                category,
                type: null,
                data: null,
                level: ToBreadcrumbLevel(logEvent.Level));
        }
    }

    public void Dispose() => sdk.Dispose();

    private static SentryLevel ToSentryLevel(LogEventLevel level) => level switch
    {
        LogEventLevel.Fatal => SentryLevel.Fatal,
        LogEventLevel.Error => SentryLevel.Error,
        LogEventLevel.Warning => SentryLevel.Warning,
        LogEventLevel.Information => SentryLevel.Info,
        _ => SentryLevel.Debug
    };

    private static BreadcrumbLevel ToBreadcrumbLevel(LogEventLevel level) => level switch
    {
        LogEventLevel.Fatal => BreadcrumbLevel.Fatal,
        LogEventLevel.Error => BreadcrumbLevel.Error,
        LogEventLevel.Warning => BreadcrumbLevel.Warning,
        LogEventLevel.Information => BreadcrumbLevel.Info,
        _ => BreadcrumbLevel.Debug
    };
}
