/*
 * Exposes a page's icon, content and view model as flat properties for binding. Each getter reads
 * through to the page, so content is built on its first read.
 */
using DeepL.ViewModels.Preferences;
using System.Windows;

namespace DeepL.Views.Preferences;

internal sealed class PreferencesPageItem
{
    public FrameworkElement Icon => PreferencesPage.Icon;
    public FrameworkElement PreferencesPageContent => PreferencesPage.Content;
    public IPreferencesPageViewModel PreferencesPageViewModel => PreferencesPage.ViewModel;
    public IPreferencesPage PreferencesPage { get; }

    public PreferencesPageItem(IPreferencesPage page)
    {
        PreferencesPage = page;
    }
}
