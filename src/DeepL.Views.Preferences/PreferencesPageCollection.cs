/*
 * Binding source for the preferences window. Each page is wrapped in a PreferencesPageItem in the
 * given order, with the window's view model kept alongside.
 */
using DeepL.ViewModels.Preferences;
using System.Collections.Generic;
using System.Linq;

namespace DeepL.Views.Preferences;

internal sealed class PreferencesPageCollection
{
    public IList<PreferencesPageItem> Items { get; }
    public IPreferencesViewModel PreferencesViewModel { get; private set; }

    public PreferencesPageCollection(IPreferencesViewModel preferencesViewModel, IEnumerable<IPreferencesPage> pages)
    {
        // ToList fixes the items at construction; later changes to the source sequence are not
        // seen.
        Items = pages.Select(page => new PreferencesPageItem(page)).ToList();
        PreferencesViewModel = preferencesViewModel;
    }

    public PreferencesPageItem GetItemOfViewModel(IPreferencesPageViewModel viewModel)
    {
        // Compares references. It returns null when no item matches; if there are duplicates, the
        // first item wins.
        return Items.FirstOrDefault(item => item.PreferencesPageViewModel == viewModel);
    }

    public void Clear()
    {
        Items.Clear();
    }
}
