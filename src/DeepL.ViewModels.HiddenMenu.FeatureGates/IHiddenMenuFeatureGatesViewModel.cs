/*
 * Lists the active feature gates as an observable collection of per-gate view models.
 */
using System.Collections.ObjectModel;

namespace DeepL.ViewModels.HiddenMenu.FeatureGates;

public interface IHiddenMenuFeatureGatesViewModel
{
    ObservableCollection<IFeatureGateItemViewModel> AllActiveFeatureGates { get; }
}
