/*
 * Narrows the registered wizard pages to those whose view model reports itself visible. It orders
 * them by the rank the sorter gives each page identifier and can return either the pages or only
 * their view models.
 */
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.Views.OnboardingWizard.Display;

namespace DeepL.Views.OnboardingWizard;

internal class OnboardingWizardPagesProvider : IOnboardingWizardPagesProvider
{
    private readonly IEnumerable<IOnboardingWizardPage> wizardPages;
    private readonly IOnboardingWizardPageSorter pageSorter;

    public OnboardingWizardPagesProvider(
        IEnumerable<IOnboardingWizardPage> wizardPages,
        IOnboardingWizardPageSorter pageSorter)
    {
        this.wizardPages = wizardPages;
        this.pageSorter = pageSorter;
    }

    public IEnumerable<IOnboardingWizardPage> GetAllVisiblePages()
    {
        // OrderBy is stable, so pages with equal ranks keep their registration order. ToList fixes
        // the visibility check and ranking at call time instead of on every enumeration.
        return wizardPages
            .Where(p => p.ViewModel.IsVisible)
            .OrderBy(p => pageSorter.DetermineOrder(p.ViewModel.Identifier))
            .ToList();
    }

    public IEnumerable<IOnboardingWizardPageViewModel> GetAllVisiblePageViewModels()
    {
        var allPages = GetAllVisiblePages();
        // Derived from GetAllVisiblePages, so the view models share its filter and order.
        return allPages.Select(p => p.ViewModel).ToList();
    }
}
