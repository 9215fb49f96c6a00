/*
 * Shows or hides the title bar's sign-up, upgrade and login buttons based on the current user,
 * that user's features and the pro-country state, and exposes commands that open sign-up, the pro
 * site or login. The constructor wires a single combined subscription that recomputes all three
 * visibility flags on the main scheduler whenever any of those inputs changes. That subscription
 * is held in compositeDisposable and released by Dispose. The sign-up and upgrade commands first
 * publish a click statistic tagged with the main window's selected view kind, then act.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Oidc.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow.Titlebar;

internal sealed class AccountBarViewModel : ViewModelBase, IAccountBarViewModel, IContainerInstance, IDisposable
{
    private readonly IMainWindowStateViewModel mainWindowStateViewModel;
    private readonly IEventPublisher eventPublisher;
    /// <summary>
    /// Holds the state subscription created in the constructor; disposing it stops the buttons from
    /// reacting to later user, feature or country changes.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable;

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// The three visibility flags are set only by UpdateButtons; the private setters keep bound
    /// views from changing them.
    /// </summary>
    private bool isSignUpButtonVisible;

    public bool IsSignUpButtonVisible
    {
        get => isSignUpButtonVisible;
        private set => SetAndRaisePropertyChanged(ref isSignUpButtonVisible, value);
    }

    private bool isUpgradeButtonVisible;

    public bool IsUpgradeButtonVisible
    {
        get => isUpgradeButtonVisible;
        private set => SetAndRaisePropertyChanged(ref isUpgradeButtonVisible, value);
    }

    private bool isLoginButtonVisible;

    public bool IsLoginButtonVisible
    {
        get => isLoginButtonVisible;
        private set => SetAndRaisePropertyChanged(ref isLoginButtonVisible, value);
    }

    public ICommand ShowSignUpCommand { get; }
    public ICommand UpgradeCommand { get; }
    public ICommand LoginCommand { get; }

    public AccountBarViewModel(
        ICurrentUser currentUser,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentProCountryState currentProCountryState,
        ICurrentTextsViewModel currentTextsViewModel,
        IMainWindowStateViewModel mainWindowStateViewModel,
        IDisplayExternalSites displayExternalSites,
        IHaveMainScheduler haveMainScheduler,
        IDisplayOidcLogin displayOidcLogin,
        IEventPublisher eventPublisher,
        IDisplayOidcSignUp displayOidcSignUp)
    {
        compositeDisposable = [];
        CurrentTextsViewModel = currentTextsViewModel;
        this.mainWindowStateViewModel = mainWindowStateViewModel;
        this.eventPublisher = eventPublisher;

        ShowSignUpCommand = new SimpleCommand(() =>
        {
            SendClickStatistic(AccountBarStatistic.Action.SignUpClicked);
            displayOidcSignUp.Show(Models.Utm.UtmCampaign.Translator.ToParameterString());
        });

        UpgradeCommand = new SimpleCommand(() =>
        {
            SendClickStatistic(AccountBarStatistic.Action.UpgradeClicked);
            // The selected view kind is read when the command runs, not when it is built, so it
            // reflects the view that is open at click time.
            displayExternalSites.ShowProSite(Models.Utm.UtmCampaign.TranslatorWidgetAdvertisingButton, this.mainWindowStateViewModel.SelectedViewOpenedKind);
        });

        // Login publishes no click statistic, unlike sign-up and upgrade.
        LoginCommand = new SimpleCommand(displayOidcLogin.Show);

        // StartWith seeds each source with its current value, so CombineLatest emits once at
        // construction instead of waiting until all three have changed. DistinctUntilChanged
        // compares the anonymous objects by member equality, so an identical triple does not rerun
        // UpdateButtons. ObserveOn moves the work to the main scheduler because the setters raise
        // property changes for bound UI.
        currentUser.ObserveUserChanges
            .StartWith(currentUser.User)
            .CombineLatest(
                currentUserFeatures.ObserveUserFeatureChanges.StartWith(currentUserFeatures.UserFeatures),
                currentProCountryState.ObserveProCountryChanges.StartWith(currentProCountryState.ProCountry),
                (user, features, proCountry) => new { user, features, proCountry })
            .DistinctUntilChanged()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(pair => UpdateButtons(pair.user, pair.features, pair.proCountry))
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Example: an anonymous user in a Pro country sees sign-up but not upgrade. An anonymous user
    /// in a NotPro country sees upgrade but not sign-up. Any other country state shows neither to
    /// an anonymous user. A signed-in user sees upgrade only if the subscription lists at least one
    /// selectable upgrade option. Login visibility depends only on UsingAnAccount.
    /// </summary>
    private void UpdateButtons(IUser user, UserFeatures userFeatures, ProCountryState proCountryState)
    {
        IsSignUpButtonVisible = user.IsAnonymous && proCountryState == ProCountryState.Pro;
        IsUpgradeButtonVisible = user.IsAnonymous
            ? proCountryState == ProCountryState.NotPro
            : userFeatures.Subscription.SelectableUpgradeOptions.Any();
        IsLoginButtonVisible = user.UsingAnAccount == false;
    }

    private void SendClickStatistic(AccountBarStatistic.Action userAction)
    {
        // Publishes through the shared event publisher with the view kind selected at click time,
        // so the statistic records where the click happened.
        eventPublisher.Publish(new AccountBarStatistic(userAction, mainWindowStateViewModel.SelectedViewOpenedKind));
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
