// Stand-in for Serilog.Sinks.Observable (not served): WriteTo.Observers(events => ...) — hands the callback an
// observable of every log event written to the logger.
using System;
using Serilog.Configuration;
using Serilog.Events;
using Serilog.Sinks.Observable;

namespace Serilog;

public static class ObserversLoggerConfigurationExtensions
{
    public static LoggerConfiguration Observers(this LoggerSinkConfiguration sinkConfiguration, Action<IObservable<LogEvent>> configureObservers)
    {
        var sink = new ObservableSink();
        configureObservers(sink.Events);
        return sinkConfiguration.Sink(sink);
    }
}
