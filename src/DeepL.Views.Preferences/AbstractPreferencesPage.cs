/*
 * Base for the preferences pages. It holds a page's view model and a factory, and builds the
 * content element from that view model only when Content is first read. It then caches the
 * element, so subclasses supply only the icon.
 */
using System;
using System.Windows;
using DeepL.Views.Icons;
using DeepL.ViewModels.Preferences;

namespace DeepL.Views.Preferences;

public abstract class AbstractPreferencesPage<TViewModel, TPage> : IPreferencesPage<TViewModel>
    where TViewModel : IPreferencesPageViewModel
    where TPage : FrameworkElement
{
    private readonly Func<TViewModel, TPage> pageFactory;
    private FrameworkElement page;

    public abstract FrameworkElement Icon { get; }

    public TViewModel ViewModel { get; }
    IPreferencesPageViewModel IPreferencesPage.ViewModel => ViewModel;

    /// <summary>
    /// Because of ??=, the factory runs once per instance; a null result would make the next read
    /// call it again.
    /// </summary>
    public FrameworkElement Content => page ??= pageFactory(ViewModel);

    protected AbstractPreferencesPage(TViewModel viewModel, Func<TViewModel, TPage> pageFactory)
    {
        ViewModel = viewModel;
        this.pageFactory = pageFactory;
    }
}
