/*
 * Declares the general preferences page by pairing its view model with its control through the
 * shared base class, with a Cog8Tooth icon.
 */
using DeepL.ViewModels.Preferences.General;
using DeepL.Views.Icons;
using System;
using System.Windows;

namespace DeepL.Views.Preferences.General;

public class GeneralPreferencesPage : AbstractPreferencesPage<IGeneralPreferencesPageViewModel, GeneralPreferencesPageControl>
{
    /// <summary>
    /// Created once per instance, so every read of Icon returns the same element.
    /// </summary>
    public override FrameworkElement Icon { get; } = new Cog8Tooth();

    public GeneralPreferencesPage(IGeneralPreferencesPageViewModel viewModel,
        Func<IGeneralPreferencesPageViewModel, GeneralPreferencesPageControl> pageFactory) : base(viewModel,
        pageFactory)
    { }
}
