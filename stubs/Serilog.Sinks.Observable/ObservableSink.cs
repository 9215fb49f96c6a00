// Stand-in for Serilog.Sinks.Observable (not served): the sink behind WriteTo.Observers. Each log event is
// pushed, one at a time, to the observers of the observable; disposing the sink (with the logger) completes it.
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Serilog.Core;
using Serilog.Events;

namespace Serilog.Sinks.Observable;

internal sealed class ObservableSink : ILogEventSink, IDisposable
{
    private readonly Subject<LogEvent> subject = new();
    private readonly object emitLock = new();

    public IObservable<LogEvent> Events => subject.AsObservable();

    public void Emit(LogEvent logEvent)
    {
        lock (emitLock)
            subject.OnNext(logEvent);
    }

    public void Dispose()
    {
        lock (emitLock)
        {
            subject.OnCompleted();
            subject.Dispose();
        }
    }
}
