/*
 * Fallback preferences page with an InformationCircle icon. PreferencesView shows its content
 * whenever the selected page matches no visible item.
 */
using DeepL.ViewModels.Preferences;
using DeepL.Views.Icons;
using System;

namespace DeepL.Views.Preferences;

public class EmptyPreferencesPage : AbstractPreferencesPage<IEmptyPreferencesPageViewModel, EmptyPreferencesPageControl>
{
    public override System.Windows.FrameworkElement Icon { get; } = new InformationCircle();

    public EmptyPreferencesPage(IEmptyPreferencesPageViewModel viewModel,
        Func<IEmptyPreferencesPageViewModel, EmptyPreferencesPageControl> pageFactory) :
        base(viewModel, pageFactory)
    { }
}
