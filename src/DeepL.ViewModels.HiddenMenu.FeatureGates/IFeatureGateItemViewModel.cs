/*
 * Override state for one feature gate, shown with the gate's name, remote status and user. None
 * shares Remote's underlying value, so the two compare equal.
 */
using DeepL.Models.FeatureGates;

namespace DeepL.ViewModels.HiddenMenu.FeatureGates;

public enum FeatureGateOverwriteState
{
    Remote,
    On,
    Off,
    None = Remote, // revision skew: FeatureGateItemViewModel
}

public interface IFeatureGateItemViewModel
{
    FeatureGateItem FeatureGateItem { get; }

    string GateName { get; }

    string RemoteStatus { get; }

    string User { get; }

    FeatureGateOverwriteState SelectedOverrideState { get; set; }
}
