/*
 * Ties the advanced-preferences view model and a factory for its control to
 * AbstractPreferencesPage, with a placeholder icon created once per page and returned on every
 * read.
 */
using System;
using System.Windows;
using DeepL.ViewModels.Preferences.Advanced;
using DeepL.Views.Icons;

namespace DeepL.Views.Preferences.Advanced;

public class AdvancedPreferencesPage : AbstractPreferencesPage<IAdvancedPreferencesPageViewModel, AdvancedPreferencesPageControl>
{
    public override FrameworkElement Icon { get; } = new IconPlaceholder();

    public AdvancedPreferencesPage(IAdvancedPreferencesPageViewModel viewModel,
        Func<IAdvancedPreferencesPageViewModel, AdvancedPreferencesPageControl> pageFactory) : base(viewModel, pageFactory)
    { }
}
