/*
 * Rotates a session identifier after inactivity. Each Signal pushes into an activation stream, and
 * a throttle fires once that stream has been quiet for the configured span. The first signal after
 * that quiet period then publishes a fresh Guid. Subscribers get the current id at once from the
 * BehaviorSubject, then every later switch. Dispose releases all subscriptions together.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;

namespace DeepL.Models.Session;

public interface ISessionManager
{
    IObservable<Guid> ObserveSessionId { get; }
    Guid SessionId { get; }
    void Signal();
}

internal sealed class SessionManager : ISessionManager, IDisposable, IContainerInstance
{
    private readonly Subject<Unit> activation = new();
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly BehaviorSubject<Guid> sessionIdSubject = new(Guid.NewGuid());

    public IObservable<Guid> ObserveSessionId => sessionIdSubject.AsObservable();

    public Guid SessionId => sessionIdSubject.Value;

    public SessionManager(ISessionManagerConfiguration sessionManagerConfiguration, IHaveBackgroundScheduler haveBackgroundScheduler, ILogger logger)
    {
        activation
            .DisposeLaterBy(compositeDisposable);

        var sessionSwitches = new SerialDisposable()
            .DisposeLaterBy(compositeDisposable);

        // With a 30-minute span, signals at 0 and 10 minutes make the throttle fire at 40, and the
        // next signal, say at 55, emits a new id. Quiet time alone never switches the session: a
        // signal must follow it.
        activation
            .Throttle(sessionManagerConfiguration.InactiveTimeSpanToTriggerSessionSwitching, haveBackgroundScheduler.BackgroundScheduler)
            .Subscribe(_ =>
            {
                // The SerialDisposable keeps at most one pending wait, since assigning disposes
                // the previous one. Clearing it after the switch drops the finished subscription.
                sessionSwitches.Disposable = activation
                    .ObserveOn(haveBackgroundScheduler.BackgroundScheduler)
                    .FirstAsync()
                    .Subscribe(_ =>
                    {
                        sessionIdSubject.OnNext(Guid.NewGuid());
                        sessionSwitches.Disposable = Disposable.Empty;
                    });
            })
            .DisposeLaterBy(compositeDisposable);

        // Starts the inactivity timer at construction, so the first quiet period counts even if
        // Signal has not yet been called.
        activation.OnNextUnit();

        sessionIdSubject
            .Subscribe(guid => { logger.Info("New session {NewSessionID}", guid); })
            .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

    public void Signal()
    {
        activation.OnNextUnit();
    }
}

#pragma warning restore MEN003
