/*
 * Pairs a page view model with a WPF element that an injected factory builds on demand; subclasses
 * supply only the icon.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal;

public abstract class AbstractFeaturesModalPage<TViewModel, TPage>(
    TViewModel viewModel,
    Func<TViewModel, TPage> pageFactory
    ) : IFeaturesModalPage<TViewModel> where TViewModel : IFeaturesModalPageViewModel where TPage : FrameworkElement
{
    private readonly Func<TViewModel, TPage> pageFactory = pageFactory;

    private FrameworkElement? page;

    public abstract FrameworkElement Icon { get; }

    public TViewModel ViewModel { get; } = viewModel;

    IFeaturesModalPageViewModel IFeaturesModalPage.ViewModel => ViewModel;

    /// <summary>
    /// The element is built on first read and cached, so every later read returns the same
    /// instance.
    /// </summary>
    public FrameworkElement Content => page ?? (page = CreatePage());

    private FrameworkElement CreatePage()
    {
        TPage page = pageFactory(ViewModel);
        // The automation id comes from the view model and is set before the element is first used.
        AutomationProperties.SetAutomationId(page, ViewModel.PageContentAutomationId);
        return page;
    }
}
