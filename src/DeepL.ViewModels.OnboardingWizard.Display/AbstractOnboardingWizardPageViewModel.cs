/*
 * Base class for onboarding wizard pages. Subclasses supply the identifier and the show condition.
 * The base remembers whether the page was shown and emits a next-page request whenever a subclass
 * calls RequestNextPage. OnShow and OnOnboardingClosed are the fixed entry points, and they
 * forward to the overridable hooks.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;


namespace DeepL.ViewModels.OnboardingWizard.Display;

public abstract class AbstractOnboardingWizardPageViewModel : ViewModelBase, IOnboardingWizardPageViewModel, IScopeInstance
{
    private readonly Subject<Unit> nextPageRequest = new();

    private bool wasShown;

    public abstract OnboardingWizardPageIdentifier Identifier { get; }

    public abstract bool CanShow();

    public virtual bool IsVisible => true;

    public bool WasShown => wasShown;

    public IObservable<Unit> ObserveNextPageRequest => nextPageRequest.AsObservable();

    public required ICurrentTextsViewModel CurrentTextsViewModel { get; init; }

    public required IOnboardingStatisticsTracker StatisticsTracker { get; init; }

    public virtual bool CanClose() => true;

    public void OnShow()
    {
        // This is set before the hook runs, so WasShown already reads true inside
        // HandlePageShowing.
        wasShown = true;
        HandlePageShowing();
    }

    protected virtual void HandlePageShowing() { }

    public void OnOnboardingClosed()
    {
        HandleClosing();
    }

    protected virtual void HandleClosing() { }

    protected void RequestNextPage() => nextPageRequest.OnNext(Unit.Default);
}
