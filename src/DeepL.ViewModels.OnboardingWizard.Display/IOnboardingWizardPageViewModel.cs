/*
 * Contract for one wizard page: its identity, texts, visibility, shown state, next-page request
 * stream, and show/close hooks.
 */
using System.Reactive;
using MrMeeseeks.ResXToViewModelGenerator;


namespace DeepL.ViewModels.OnboardingWizard.Display;

public interface IOnboardingWizardPageViewModel
{
    OnboardingWizardPageIdentifier Identifier { get; }

    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    bool IsVisible { get; }

    bool WasShown { get; }

    IObservable<Unit> ObserveNextPageRequest { get; }


    bool CanShow();

    bool CanClose();

    void OnShow();

    void OnOnboardingClosed();
}
