/*
 * Backs the inactive-subscription dialog, recording which choice closed it and telling the view
 * when to close. Each of the three commands sets Answer before it pushes a close signal, so a
 * listener on ObserveCloseSignals can read the final answer. A subscription to user-feature
 * changes also closes the dialog once the inactive-subscription warning flag is cleared; this path
 * does not set Answer. Statistics go out through the event publisher: "Opened" only when the owner
 * calls SendOpenedStatisic, and "GoToAccount" from the account-page command. Dispose ends the
 * feature subscription and the close subject.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Oidc.Display;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Oidc;

internal sealed class InactiveSubscriptionViewModel : IInactiveSubscriptionViewModel, IDisposable
{
    /// <summary>
    /// Emits one Unit for each close request. The view subscribes through ObserveCloseSignals and
    /// gets the read-only AsObservable wrapper.
    /// </summary>
    private readonly Subject<Unit> closeSignals = new Subject<Unit>();
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
    private readonly IEventPublisher eventPublisher;
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();
    /// <summary>
    /// Stays at its default value until a command runs, and the feature-change path never sets it.
    /// </summary>
    public InactiveSubscriptionAnswer Answer { get; private set; }
    public ICommand CancelCommand { get; }
    public ICommand OpenAccountPageCommand { get; }
    public ICommand ContinueCommand { get; }

    public InactiveSubscriptionViewModel(IDisplayExternalSites displayExternalSites,
        ICurrentTextsViewModel currentTextsViewModel,
        ICurrentUserFeatures currentUserFeatures,
        IEventPublisher eventPublisher)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        this.eventPublisher = eventPublisher;

        CancelCommand = new SimpleCommand(() =>
        {
            Answer = InactiveSubscriptionAnswer.Canceled;
            CloseWindow();
        });

        OpenAccountPageCommand = new SimpleCommand(() =>
        {
            // Opening the account page still counts as Canceled, so the caller does not carry on
            // with the action the warning interrupted.
            displayExternalSites.ShowAccountPage(UtmCampaign.InactiveSubscription, ViewOpenedKind.InactiveSubscriptionDialog);
            Answer = InactiveSubscriptionAnswer.Canceled;
            SendInactiveSubscriptionStatistic(InactiveSubscriptionStatistic.Action.GoToAccount);
            CloseWindow();
        });

        ContinueCommand = new SimpleCommand(() =>
        {
            Answer = InactiveSubscriptionAnswer.Continue;
            CloseWindow();
        });

        // Fires on every feature update whose subscription no longer carries the warning, so the
        // dialog closes even if the user never clicks anything.
        currentUserFeatures
            .ObserveUserFeatureChanges
            .Where(userFeatures => !userFeatures.Subscription.HasInactiveSubscriptionWarning)
            .Subscribe(_ => CloseWindow())
            .DisposeLaterBy(compositeDisposable);
        // The subject is owned here, so it is disposed together with the subscription when Dispose
        // runs.
        closeSignals.DisposeLaterBy(compositeDisposable);
    }

    private void CloseWindow()
    {
        closeSignals.OnNextUnit();
    }

    /// <summary>
    /// Not called from the constructor, so the owner decides when the dialog counts as opened.
    /// </summary>
    public void SendOpenedStatisic()
    {
        SendInactiveSubscriptionStatistic(InactiveSubscriptionStatistic.Action.Opened);
    }

    private void SendInactiveSubscriptionStatistic(InactiveSubscriptionStatistic.Action userAction)
    {
        eventPublisher.Publish(new InactiveSubscriptionStatistic(userAction));
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
