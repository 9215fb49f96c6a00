/*
 * Builds one item view model per style info once, at construction, and hands out copies of that
 * list filtered by scope. Each call returns a new collection, but the item objects inside it are
 * shared, so IsSelected set through one collection shows in every other collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NanoByte.Common.Collections;
using DeepL.Models.Write;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;

internal class WriteStyleItemsProvider : IWriteStyleItemsProvider
{
    private readonly List<IWriteStyleItemViewModel> allAvailableStyles;

    public WriteStyleItemsProvider(IWriteStyleInfoProvider writeStyleInfoProvider)
    {
        allAvailableStyles = writeStyleInfoProvider.GetWriteStyleInfos()
            .Select(info => (IWriteStyleItemViewModel)new WriteStyleItemViewModel(info.Style, info.Scope, info.DisplayName))
            .ToList();
    }

    public ObservableCollection<IWriteStyleItemViewModel> GetWriteStyles(WriteStyleScope scope)
    {
        var filteredStyles = new ObservableCollection<IWriteStyleItemViewModel>();
        // Exact scope match only. When nothing matches, the caller gets an empty collection.
        var stylesFilteredByScopeAndProduct = allAvailableStyles.Where(s => s.Scope == scope).ToList();
        filteredStyles.AddRange(stylesFilteredByScopeAndProduct);

        return filteredStyles;
    }
}
