// Stand-in for Sentry.Serilog (not served): WriteTo.Sentry(options => ...) — adds the Sentry sink, which
// initialises the served Sentry SDK with the options set by the callback.
using System;
using Sentry.Serilog;
using Serilog.Configuration;

namespace Serilog;

public static class SentrySinkExtensions
{
    public static LoggerConfiguration Sentry(this LoggerSinkConfiguration loggerConfiguration, Action<SentrySerilogOptions> configureOptions)
    {
        var options = new SentrySerilogOptions();
        configureOptions(options);
        return loggerConfiguration.Sink(new SentrySink(options));
    }
}
