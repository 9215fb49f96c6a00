/*
 * Turns every involuntary logout reported by ICurrentIdentity into an error system notification
 * published on the event bus. Access-token changes are handled on the main scheduler. The
 * notification carries the logout text with its "%@" markers removed, the login button label, and
 * a command that opens the login page with the main window and publishes a statistic. Dispose ends
 * the subscription.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Oidc;

public sealed class OidcNotifier : IContainerInstance, IDisposable
{
    private readonly IEventPublisher eventPublisher;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IDisplayOidcLogin displayOidcLogin;
    private readonly CompositeDisposable disposables = new CompositeDisposable();

    public OidcNotifier(IEventPublisher eventPublisher,
        IHaveMainScheduler haveMainScheduler,
        ICurrentIdentity currentIdentity,
        ICurrentTextsViewModel currentTextsViewModel,
        IDisplayOidcLogin displayOidcLogin)
    {
        this.eventPublisher = eventPublisher;
        this.currentTextsViewModel = currentTextsViewModel;
        this.displayOidcLogin = displayOidcLogin;

        currentIdentity
            .ObserveAccessTokenChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(accountToken =>
            {
                // Runs once per token change that reports an involuntary logout. Two such changes
                // in a row publish two notifications.
                if (accountToken.IsInvoluntarilyLogout())
                {
                    eventPublisher.Publish(CreateSystemNotificationForInvoluntaryLogoutEvent());
                }
            })
            .DisposeLaterBy(disposables);
    }

    /// <summary>
    /// Reads the texts when the notification is built, so an already-published notification keeps
    /// the language that was current at that moment.
    /// </summary>
    private SystemNotification CreateSystemNotificationForInvoluntaryLogoutEvent() =>
        new(SystemNotificationType.Error,
            currentTextsViewModel.CurrentTexts.logoutBanner_loggedOut.Replace("%@", string.Empty),
            currentTextsViewModel.CurrentTexts.login_button,
            new SimpleCommand(() =>
            {
                displayOidcLogin.ShowWithMainWindow(MainWindowPage.OidcPage);

                var oidcStatistic = new OidcStatistic(OidcStatistic.Action.LoginButtonClickedFromLogoutBanner);
                eventPublisher.Publish(oidcStatistic);
            })
        );

    public void Dispose()
    {
        disposables.Dispose();
    }
}
