using System.Reactive.Linq;

namespace DeepL.ViewModels.Messages;

// The half of IpcListener the first commit lacks: the pipe server of this instance. Every message another instance
// sends (its program arguments, see AppRemovalContext) is published on the main thread as an InterProcessCallMessage.
internal sealed partial class IpcListener
{
    /// <summary>
    /// Call once; each call adds another subscription, and every message is then published once per
    /// subscription.
    /// </summary>
    public void StartListening()
    {
        // Received on the background scheduler and marshalled to the main scheduler, so
        // subscribers of InterProcessCallMessage always run on the main thread.
        compositeDisposable.Add(ipcFacade.GetExternalMessagesAs<InterProcessCallMessage>(haveBackgroundScheduler.BackgroundScheduler)
            .ObserveOn(haveMainScheduler.Value.MainScheduler)
            .Subscribe(message => eventPublisher.Publish(message)));
    }
}
