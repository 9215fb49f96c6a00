/*
 * Hosts the onboarding wizard and moves through its pages in the order they are injected. The
 * current page is the first one not yet shown whose CanShow allows it. Each page's next-page
 * request repeats this search, and when no page is left the wizard emits a close signal. Closing
 * through the command is gated by the current page, and disposable pages are disposed with the
 * wizard.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.Session;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.OnboardingWizard.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.OnboardingWizard;

internal sealed class OnboardingWizardViewModel : ViewModelBase, IOnboardingWizardViewModel, IScopeInstance
{
    private readonly IEnumerable<IOnboardingWizardPageViewModel> pages;
    private readonly IOnboardingStatisticsTracker statisticsTracker;
    private readonly ISessionManager sessionManager;
    private readonly Subject<Unit> closeSignals = new();
    private readonly CompositeDisposable compositeDisposable = new();
    private IOnboardingWizardPageViewModel currentPage;

    public OnboardingWizardViewModel(
        IEnumerable<IOnboardingWizardPageViewModel> pages,
        IOnboardingStatisticsTracker statisticsTracker,
        ISessionManager sessionManager)
    {
        this.pages = pages;
        this.statisticsTracker = statisticsTracker;
        this.sessionManager = sessionManager;
        // The first page is chosen before any page subscription exists. If no page qualifies, a
        // close signal is emitted right away.
        MoveToNextPage();

        CloseOnboardingCommand = new SimpleCommand(CloseWizard);
        foreach (var page in pages)
        {
            page.ObserveNextPageRequest
                .Subscribe(_ => MoveToNextPage())
                .DisposeLaterBy(compositeDisposable);
            if (page is IDisposable disposable)
            {
                compositeDisposable.Add(disposable);
            }
        }
    }

    public required ICurrentTextsViewModel CurrentTextsViewModel { get; init; }

    public IOnboardingWizardPageViewModel CurrentPage
    {
        get => currentPage;
        set => SetAndRaisePropertyChanged(ref currentPage, value);
    }

    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();
    public ICommand CloseOnboardingCommand { get; }

    public void Show() => statisticsTracker.RecordOnboardingOpened();
    
    private void CloseWizard()
    {
        // The current page can veto closing; only an accepted close signals the session and emits.
        if(currentPage.CanClose())
        {
            sessionManager.Signal();
            closeSignals.OnNext(Unit.Default);
        }
    }

    /// <summary>
    /// Close only notifies the current page; it does not emit a close signal.
    /// </summary>
    public void Close()=> currentPage.OnOnboardingClosed();

    private void MoveToNextPage()
    {
        var targetPage = GetNextPageThatCanBeShown();
        if (targetPage is not null)
        {
            CurrentPage = targetPage;
        }
        else
        {
            closeSignals.OnNextUnit();
        }
    }

    /// <summary>
    /// Scans from the start of the sequence each time, so a page is skipped only through WasShown
    /// or CanShow, not by its position.
    /// </summary>
    private IOnboardingWizardPageViewModel? GetNextPageThatCanBeShown() => pages.FirstOrDefault(p => !p.WasShown && p.CanShow());

    public void Dispose() => compositeDisposable.Dispose();
}
