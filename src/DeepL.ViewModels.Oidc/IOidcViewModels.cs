/*
 * Declares the public contracts for the sign-in view models: user-agent strings, the
 * inactive-subscription and user-migration dialogs, the involuntary-logout banner, a shared busy
 * flag, and the entry point for login, sign-up and logout. The dialog models expose a stream of
 * close signals for the view to subscribe to, plus commands for its buttons.
 */
using System;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;

namespace DeepL.ViewModels.Oidc;

public interface IDeepLUserAgentViewModel
{
    string WithOs { get; }
    string WithoutOs { get; }
}

public interface IInactiveSubscriptionViewModel
{
    MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel CurrentTextsViewModel { get; }
    IObservable<System.Reactive.Unit> ObserveCloseSignals { get; }
    void SendOpenedStatisic();
    DeepL.ViewModels.Oidc.Display.InactiveSubscriptionAnswer Answer { get; }
    System.Windows.Input.ICommand CancelCommand { get; }
    System.Windows.Input.ICommand OpenAccountPageCommand { get; }
    System.Windows.Input.ICommand ContinueCommand { get; }
}

public interface IOidcBusyIndicator
{
    IObservable<bool> ObserveBusyChanges { get; }
    /// <summary>
    /// The setter is internal, so only this assembly can change the busy state; other code can read
    /// it or watch ObserveBusyChanges.
    /// </summary>
    bool IsBusy { get; internal set; }
}

public interface IOidcViewModel
{
    /// <summary>
    /// Configuration key names, kept as constants so that callers and implementations look up the
    /// same entries.
    /// </summary>
    public const string InternalBrowserAppConfigKey = "login.internalBrowser";
    public const string NonInteractiveLoginUsername = "login.username";
    public const string NonInteractiveLoginPassword = "login.password";
    Task LoginAsync();
    Task SignUpAsync(string utmCampaign);
    Task LogoutAsync();
}

public interface IInvoluntarilyLogoutBannerViewModel
{
    MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel CurrentTextsViewModel { get; }
    bool IsVisible { get; }
    System.Windows.Input.ICommand CloseBannerCommand { get; }
    System.Windows.Input.ICommand LoginCommand { get; }
    string InvoluntaryLogoutMessage { get; }
}

public interface IUserMigrationViewModel
{
    MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel CurrentTextsViewModel { get; }
    IObservable<Unit> ObserveCloseSignals { get; }
    ICommand CloseCommand { get; }
    ICommand LogInCommand { get; }
}
