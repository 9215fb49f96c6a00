/*
 * Drives the block-wall content used by the block window and wizard page view models. It holds the
 * account variant the factory picks for the current user and replaces it when the user changes to
 * free-only products. When a user with a Pro product appears, it emits on
 * ObserveValidLoginDetected. Each account change publishes a wall statistic unless usage is
 * allowed. The action command either dismisses the expired notice or opens the login flow.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.B2B.BlockUsage;

internal sealed class BlockUsageContentViewModel : ViewModelBase, IBlockUsageContentViewModel, IDisposable
{
    private readonly IDisplayOidcLogin displayOidcLogin;
    private readonly IBlockAccountViewModelFactory blockAccountViewModelFactory;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IEventAggregator eventPublisher;
    private readonly IB2BAppUsageSpecification b2BAppUsageSpecification;

    /// <summary>
    /// This can be null, because the factory returns null for Pro users.
    /// </summary>
    private IBlockAccountViewModel currentAccount;
    private readonly CompositeDisposable compositeDisposable = [];
    /// <summary>
    /// A plain subject with no replay, so only current subscribers see a valid-login signal.
    /// </summary>
    private readonly Subject<Unit> validLoginDetectedSignal = new();

    public BlockUsageContentViewModel(
        IDisplayOidcLogin displayOidcLogin,
        IBlockAccountViewModelFactory blockAccountViewModelFactory,
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler,
        IEventAggregator eventPublisher,
        IB2BAppUsageSpecification b2BAppUsageSpecification,
        ICurrentUser currentUser
    )
    {
        this.displayOidcLogin = displayOidcLogin;
        this.blockAccountViewModelFactory = blockAccountViewModelFactory;
        this.currentTextsViewModel = currentTextsViewModel;
        this.eventPublisher = eventPublisher;
        this.b2BAppUsageSpecification = b2BAppUsageSpecification;
        ActionCommand = new SimpleCommand(PerformAction);

        // Sets the initial account before subscribing, so the wall has content even if no user
        // change ever arrives.
        SetCurrentlyUsedAccount(currentUser.User);
        currentUser
            .ObserveUserChanges
            .Where(user => user.UserFeatures.UsesOnlyFreeProducts())
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(SetCurrentlyUsedAccount)
            .DisposeLaterBy(compositeDisposable);
        currentUser
            .ObserveUserChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Where(user => user.UserFeatures.UsesAtLeastOneProProduct())
            .Subscribe(_ => validLoginDetectedSignal.OnNext(Unit.Default))
            .DisposeLaterBy(compositeDisposable);
    }

    public IObservable<Unit> ObserveValidLoginDetected => validLoginDetectedSignal.AsObservable();

    public IBlockAccountViewModel CurrentAccount
    {
        get => currentAccount;
        private set
        {
            // The statistic and the button text refresh only when the setter reports a change, so
            // assigning the same instance sends nothing.
            if (SetAndRaisePropertyChanged(ref currentAccount, value))
            {
                SendDisplayedStatistic();
                RaisePropertyChanged(nameof(ActionCommandText));
            }
        }
    }

    /// <summary>
    /// Falls back to the login text when no account view model is set, which is the case for Pro
    /// users.
    /// </summary>
    public string ActionCommandText => CurrentAccount != null ? CurrentAccount.ActionCommandText : currentTextsViewModel.CurrentTexts.b2b_blockusage_action_login;

    public ICommand ActionCommand { get; }

    private void PerformAction()
    {
        // On the expired notice, the OK button swaps to the anonymous variant instead of opening
        // login. The next press then opens the login flow.
        if (CurrentAccount is BlockSubscriptionExpiredViewModel)
        {
            CurrentAccount = blockAccountViewModelFactory.GetAnonymousAccountViewModel();

            return;
        }

        displayOidcLogin.ShowWithMainWindow(MainWindowPage.AogDefault);
    }

    public void SendDisplayedStatistic()
    {
        // No statistic is sent while usage is allowed, for example for a Pro user or when free
        // usage is not blocked.
        if (b2BAppUsageSpecification.IsAllowed())
        {
            return;
        }

        var action = B2BBlockUsageWallStatistic.Action.LogInToDeepL;
        if (CurrentAccount != null)
        {
            action = CurrentAccount.StatisticAction;
        }

        SendStatistic(action);
    }

    private void SendStatistic(B2BBlockUsageWallStatistic.Action userAction)
    {
        eventPublisher.Publish(new B2BBlockUsageWallStatistic(userAction));
    }

    private void SetCurrentlyUsedAccount(IUser currentUser)
    {
        CurrentAccount = blockAccountViewModelFactory.GetInstance(currentUser);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
