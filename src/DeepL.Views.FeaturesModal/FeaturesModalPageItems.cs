/*
 * Binding source for the modal window. It holds one item for each given page, in the given order,
 * together with the modal's view model.
 */
using System.Collections.Generic;
using System.Linq;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal;

internal sealed class FeaturesModalPageItems
{
    public IList<FeaturesModalPageItem> Items { get; }

    public IFeaturesModalViewModel ViewModel { get; }

    public FeaturesModalPageItems(IFeaturesModalViewModel viewModel, IEnumerable<IFeaturesModalPage> pages)
    {
        Items = pages.Select(page => new FeaturesModalPageItem(page)).ToList();
        ViewModel = viewModel;
    }

    /// <summary>
    /// Items are matched by reference on the view model. The method returns null when no item wraps
    /// the given view model, including a null selection.
    /// </summary>
    public FeaturesModalPageItem? GetItemOfViewModel(IFeaturesModalPageViewModel viewModel)
    {
        return Items.FirstOrDefault(item => item.ViewModel == viewModel);
    }
}
