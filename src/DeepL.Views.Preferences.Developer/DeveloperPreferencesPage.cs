/*
 * Ties the developer-preferences view model and a factory for its control to
 * AbstractPreferencesPage, with a placeholder icon created once per page and returned on every
 * read.
 */
using System;
using System.Windows;
using DeepL.ViewModels.Preferences.Developer;
using DeepL.Views.Icons;

namespace DeepL.Views.Preferences.Developer;

public class DeveloperPreferencesPage : AbstractPreferencesPage<IDeveloperPreferencesPageViewModel, DeveloperPreferencesPageControl>
{
    public override FrameworkElement Icon { get; } = new IconPlaceholder();

    public DeveloperPreferencesPage(IDeveloperPreferencesPageViewModel viewModel,
        Func<IDeveloperPreferencesPageViewModel, DeveloperPreferencesPageControl> pageFactory) : base(viewModel, pageFactory)
    { }
}
