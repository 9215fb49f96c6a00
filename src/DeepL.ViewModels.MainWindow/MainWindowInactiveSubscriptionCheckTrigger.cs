/*
 * Runs the inactive-subscription check from three triggers: the main window becoming active, user
 * features changing while the window is active, and the login busy indicator changing while not
 * busy. The subscription lasts until Dispose.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowInactiveSubscriptionCheckTrigger : IContainerInstance, IDisposable
{
    public MainWindowInactiveSubscriptionCheckTrigger(
        IMainWindowActivationObserver mainWindowActivationObserver,
        IOidcBusyIndicator oidcBusyIndicator,
        ICurrentUserFeatures currentUserFeatures,
        IInactiveSubscriptionChecker inactiveSubscriptionChecker)
    {
        // Each source is reduced to Unit because only the fact that a trigger fired matters, not
        // its payload.
        Observable.Merge(mainWindowActivationObserver.ObserveMainWindowActivation.Where(isActive => isActive).SelectUnit(),
                         currentUserFeatures.ObserveUserFeatureChanges.Where(_ => mainWindowActivationObserver.IsMainWindowActive).SelectUnit(),
                         oidcBusyIndicator.ObserveBusyChanges.Where(_ => !oidcBusyIndicator.IsBusy).SelectUnit()
            )
                  .SelectMany(async _ =>
                  {
                      await inactiveSubscriptionChecker.CheckAsync();
                      return Unit.Default;
                  })
                  .Subscribe()
                  .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
}
