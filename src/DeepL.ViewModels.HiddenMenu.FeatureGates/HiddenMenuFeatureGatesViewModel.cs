/*
 * Builds one row view model per feature gate item held by persistence, through the injected
 * factory. This happens only once, at construction, and this class never refreshes the collection
 * afterwards.
 */
using System.Collections.ObjectModel;
using DeepL.Models.FeatureGates;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.HiddenMenu.FeatureGates;

internal sealed class HiddenMenuFeatureGatesViewModel : ViewModelBase, IHiddenMenuFeatureGatesViewModel
{
    /// <summary>
    /// Rows keep the order in which persistence enumerates AllFeatureGateItems.
    /// </summary>
    public ObservableCollection<IFeatureGateItemViewModel> AllActiveFeatureGates { get; } = new ObservableCollection<IFeatureGateItemViewModel>();

    public HiddenMenuFeatureGatesViewModel(IFeatureGatesPersistence featureGatesPersistence, Func<FeatureGateItem, IFeatureGateItemViewModel> featureItemFactory)
    {
        foreach (FeatureGateItem featureGateItem in featureGatesPersistence.AllFeatureGateItems)
        {
            AllActiveFeatureGates.Add(featureItemFactory.Invoke(featureGateItem));
        }
    }
}
