using System;
using System.Windows;
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.Views.OnboardingWizard.Display;

/// <summary>
/// Represents an abstract onboarding wizard page that provides basic functionality for derived classes.
/// </summary>
/// <remarks>This class is intended to be used as a base class to enforce a consistent structure for onboarding wizard pages. Derived classes should implement specific behaviors and customizations by overriding or extending the provided members.</remarks>
/// <typeparam name="TViewModel">The type of the view-model used in the page.</typeparam>
/// <typeparam name="TPage">The type of the page element.</typeparam>
public abstract class AbstractOnboardingWizardPage<TViewModel, TPage> : IOnboardingWizardPage<TViewModel> where TViewModel : IOnboardingWizardPageViewModel where TPage : FrameworkElement
{
    /// <summary>
    /// Called from Content rather than from the constructor, with ViewModel as its argument, so the
    /// page element is built only when Content is first read.
    /// </summary>
    private readonly Func<TViewModel, TPage> pageFactory;
    /// <summary>
    /// Cache for the element built by pageFactory. It stays null until Content is first read. If
    /// the factory returns null, the next read calls the factory again.
    /// </summary>
    private FrameworkElement page;

    /// <summary>
    /// Gets the view-model associated with the page.
    /// </summary>
    /// <value>The view-model that provides data, commands, and business logic for the page.</value>
    public TViewModel ViewModel { get; }

    /// <summary>
    /// Gets the view-model associated with the onboarding wizard page.
    /// </summary>
    /// <value>The view-model that provides data and commands for the onboarding wizard page.</value>
    IOnboardingWizardPageViewModel IOnboardingWizardPage.ViewModel => ViewModel;

    /// <summary>
    /// Gets the framework element that represents the content of this onboarding wizard page.
    /// </summary>
    public FrameworkElement Content => page ?? (page = (FrameworkElement)pageFactory(ViewModel));

    /// <summary>
    /// Initializes a new instance of the <see cref="AbstractOnboardingWizardPage{TViewModel,TPage}"/> class with the specified view model.
    /// </summary>
    /// <param name="viewModel">The view model that provides data and commands for the page.</param>
    /// <param name="pageFactory">The factory that creates the page element for the view model.</param>
    protected AbstractOnboardingWizardPage(TViewModel viewModel, Func<TViewModel, TPage> pageFactory)
    {
        ViewModel = viewModel;
        // Only the factory is stored here; nothing is built yet.
        this.pageFactory = pageFactory;
    }
}
