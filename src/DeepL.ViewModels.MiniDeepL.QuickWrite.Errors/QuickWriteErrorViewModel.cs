/*
 * Turns the error actions into two request streams that other Quick Write code subscribes to.
 * RetryCommand only pushes a signal onto the retry stream. AcceptInvoluntaryLogoutCommand first
 * approves the logout reason on the current identity and then pushes onto the first-rewrite
 * stream. Both subjects belong to this instance and are disposed with it.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;
using DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb;
using DeepL.ViewModels.Oidc.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;

/// <inheritdoc cref="IQuickWriteErrorViewModel"/>
/// <remarks>The actions the error part of the Quick Write page offers: retry, and accept an involuntary logout.</remarks>
internal sealed class QuickWriteErrorViewModel : ViewModelBase, IQuickWriteErrorViewModel, IScopeInstance, IDisposable
{
    /// <summary>
    /// Owns both subjects, so disposing this instance disposes them too.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = [];
    /// <summary>
    /// Signals that the first rewrite should be requested again; it is pushed after an involuntary
    /// logout is accepted.
    /// </summary>
    private readonly Subject<Unit> firstRewriteRequest = new();
    private readonly Subject<Unit> retryRequest = new();

    public QuickWriteErrorViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        ICurrentUser currentUser,
        IMiniDeepLViewModel miniDeepLViewModel,
        IDisplayOidcLogin displayOidcLogin,
        ICurrentUserFeatures currentUserFeatures,
        IDisplayExternalSites displayExternalSites,
        IObservableRewriteResult rewriteResult,
        IEditInDeepLCommandViewModel editInDeepLCommandViewModel,
        IHaveMainScheduler haveMainScheduler,
        IQuickWriteStatisticSender quickWriteStatisticSender,
        ICurrentIdentity currentIdentity,
        IDisplayMainWindow displayMainWindow,
        IDisplayOidcSignUp displayOidcSignUp)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        firstRewriteRequest.DisposeLaterBy(compositeDisposable);
        retryRequest.DisposeLaterBy(compositeDisposable);

        // Only the signal is sent here; what a retry does is left to the subscribers of
        // ObserveRetryRequest.
        RetryCommand = new SimpleCommand(() => retryRequest.OnNextUnit());

        AcceptInvoluntaryLogoutCommand = new SimpleCommand(() =>
        {
            // Approval comes before the signal, so a subscriber that starts a new rewrite already
            // sees the logout reason approved.
            currentIdentity.ApproveInvoluntarilyLogoutReason();
            firstRewriteRequest.OnNextUnit();
        });
    }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// As a required init property it must be set when the instance is created, or the creating
    /// code does not compile.
    /// </summary>
    public required IMiniDeepLBlockedForLegalReasonsViewModel BlockedForLegalReasonsViewModel { get; init; }

    /// <summary>
    /// AsObservable hides the subject, so subscribers cannot push values themselves.
    /// </summary>
    public IObservable<Unit> ObserveFirstRewriteRequest => firstRewriteRequest.AsObservable();

    public IObservable<Unit> ObserveRetryRequest => retryRequest.AsObservable();

    public ICommand RetryCommand { get; }

    public ICommand AcceptInvoluntaryLogoutCommand { get; }

    /// <summary>
    /// After this, neither stream delivers further signals.
    /// </summary>
    public void Dispose() => compositeDisposable.Dispose();
}
