/*
 * Builds one wizard instance inside its own DI scope. It gets the visible page view models from a
 * pages provider, wraps them in a wizard view model, creates the window from that, and disposes
 * the scope once the window closes. ShowDialog then just blocks on that window.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.Views.OnboardingWizard.Display;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;

namespace DeepL.Views.OnboardingWizard;

internal sealed class OnboardingWizardDisplayer : ITransientScopeRoot
{
    private readonly OnboardingWizardWindow view;

    public OnboardingWizardDisplayer(
        Func<IOnboardingWizardPagesProvider> onboardingWizardPagesProviderFactory,
        Func<IEnumerable<IOnboardingWizardPageViewModel>, IOnboardingWizardViewModel> viewModelFactory,
        Func<IOnboardingWizardViewModel, OnboardingWizardWindow> viewFactory,
        IDisposable scopeRootDisposable)
    {
        var onboardingWizardPagesProvider = onboardingWizardPagesProviderFactory();
        var viewModel = viewModelFactory(
            onboardingWizardPagesProvider.GetAllVisiblePageViewModels());
        view = viewFactory(viewModel);
        // Disposing the scope on Closed ties the lifetime of everything resolved for this wizard
        // to the window.
        view.Closed += (_, _) => scopeRootDisposable.Dispose();
    }

    public void ShowDialog()
    {
        view.ShowDialog();
    }
}
