/*
 * Drives the in-app banner shown after the user was logged out without asking. Each access-token
 * change, handled on the main scheduler, sets IsVisible from IsInvoluntarilyLogout. Every change
 * that makes the banner visible also publishes a SessionExpired statistic. The close command
 * confirms the logout reason with ICurrentIdentity, and the login command opens the login view. A
 * text-change subscription raises PropertyChanged for the message so the banner follows the
 * current language.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Oidc.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Oidc;

internal sealed class InvoluntarilyLogoutBannerViewModel : ViewModelBase, IInvoluntarilyLogoutBannerViewModel, IContainerInstance, IDisposable
{
    private readonly CompositeDisposable compositeDisposable;
    private bool isVisible;
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public bool IsVisible
    {
        get => isVisible;
        private set => SetAndRaisePropertyChanged(ref isVisible, value);
    }

    public ICommand CloseBannerCommand { get; }
    public ICommand LoginCommand { get; }

    public string InvoluntaryLogoutMessage
    {
        get
        {
            string startingMessage = CurrentTextsViewModel.CurrentTexts.logoutBanner_loggedOut;
            // Removes every "%@" marker from the localized text. Nothing is put in its place.
            string updatedMessage = startingMessage.Replace("%@", string.Empty);
            return updatedMessage;
        }
    }

    public InvoluntarilyLogoutBannerViewModel(ICurrentTextsViewModel currentTextsViewModel,
        IDisplayOidcLogin displayOidcLogin,
        ICurrentIdentity currentIdentity,
        IHaveMainScheduler haveMainScheduler,
        IEventPublisher eventPublisher)
    {
        compositeDisposable = new CompositeDisposable();

        CurrentTextsViewModel = currentTextsViewModel;

        // Closing the banner does not touch IsVisible directly. It only approves the logout reason
        // through ICurrentIdentity.
        CloseBannerCommand = new SimpleCommand(currentIdentity.ApproveInvoluntarilyLogoutReason);
        LoginCommand = new SimpleCommand(displayOidcLogin.Show);

        // ObserveOn moves the handler onto the main scheduler, because IsVisible raises
        // PropertyChanged for the bound view.
        currentIdentity
            .ObserveAccessTokenChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(accountToken =>
            {
                // Also hides the banner again when a later token is no longer an involuntary
                // logout.
                IsVisible = accountToken.IsInvoluntarilyLogout();

                bool showStatistic = IsVisible;
                if (showStatistic)
                {
                    var statistic = new OidcStatistic(OidcStatistic.Action.SessionExpired);
                    eventPublisher.Publish(statistic);
                }
            })
            .DisposeLaterBy(compositeDisposable);

        // InvoluntaryLogoutMessage is computed on every read, so an explicit PropertyChanged is
        // the only way the view learns that the texts changed.
        currentTextsViewModel
            .ObserveProperty(nameof(CurrentTextsViewModel.CurrentTexts))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => RaisePropertyChanged(nameof(InvoluntaryLogoutMessage)))
            .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
