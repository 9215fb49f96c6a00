/*
 * Defines the contract for starting IPC listening, plus an implementation that holds an IPC
 * facade, a background scheduler, a main scheduler resolved lazily, and an event publisher.
 * Dispose releases everything added to the composite disposable in one step.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Utilities.Constants;
using DeepL.Utilities.Events;
using DeepL.Utilities.Ipc;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Messages;

public interface IIpcListener
{
    public void StartListening();
}

internal sealed partial class IpcListener : IIpcListener, IDisposable
{
    private readonly IpcFacade ipcFacade;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    /// <summary>
    /// Because it is wrapped in Lazy, the main scheduler is resolved on the first read of Value,
    /// not when the listener is built.
    /// </summary>
    private readonly Lazy<IHaveMainScheduler> haveMainScheduler;
    private readonly IEventPublisher eventPublisher;
    readonly CompositeDisposable compositeDisposable = new();

    public IpcListener(
        IpcFacade ipcFacade,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        Lazy<IHaveMainScheduler> haveMainScheduler,
        IEventPublisher eventPublisher)
    {
        this.ipcFacade = ipcFacade;
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.haveMainScheduler = haveMainScheduler;
        this.eventPublisher = eventPublisher;
    }

    public void Dispose() => compositeDisposable.Dispose();
}
