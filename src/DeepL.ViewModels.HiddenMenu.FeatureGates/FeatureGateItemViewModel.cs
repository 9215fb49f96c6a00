/*
 * Backs one feature gate row in a diagnostic list and lets the user force the gate on or off, or
 * leave it not overwritten. The constructor turns the item's IsOverwritten and OverwriteStatus
 * flags into a three-state selection. Changing SelectedOverrideState writes both flags back onto
 * the FeatureGateItem and persists it straight away. User shows "Current user" when the stored id
 * equals the hashed id of the logged-in user.
 */
using DeepL.Models.FeatureGates;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.HiddenMenu.FeatureGates;

internal sealed class FeatureGateItemViewModel : ViewModelBase, IFeatureGateItemViewModel
{
    public FeatureGateItemViewModel(ICurrentUser currentUser, IFeatureGatesPersistence featureGatesPersistence, FeatureGateItem featureGateItem)
    {
        this.currentUser = currentUser;
        this.featureGatesPersistence = featureGatesPersistence;
        FeatureGateItem = featureGateItem;
        // Shows the gate name followed by its ToValue form in square brackets.
        GateName = $"{FeatureGateItem.GateName} [{featureGateItem.GateName.ToValue()}]";
        // When IsOverwritten is false the state is None, whatever OverwriteStatus holds. Assigning
        // the field directly avoids a persistence update during construction.
        selectedOverrideState = FeatureGateItem.IsOverwritten
                                    ? FeatureGateItem.OverwriteStatus
                                          ? FeatureGateOverwriteState.On
                                          : FeatureGateOverwriteState.Off
                                    : FeatureGateOverwriteState.None;
    }
    public FeatureGateItem FeatureGateItem { get; }

    public string GateName
    {
        get => gateName;
        set => SetAndRaisePropertyChanged(ref gateName, value, () => GateName);
    }

    /// <summary>
    /// The stored UserId is compared with the hashed form of the current user's id, not the raw id.
    /// </summary>
    public string User => FeatureGateItem.UserId == currentUser.User.UserId.GetHashedUserId() ? "Current user" : FeatureGateItem.UserId;

    public FeatureGateOverwriteState SelectedOverrideState
    {
        get => selectedOverrideState;
        set
        {
            // The item is persisted only when the selection actually changed.
            if (SetAndRaisePropertyChanged(ref selectedOverrideState, value, () => SelectedOverrideState))
            {
                UpdateOverwriteState();
            }
        }
    }

    private void UpdateOverwriteState()
    {
        // On maps to status true and overwritten true. Off maps to false and true. None maps to
        // false and false.
        FeatureGateItem.OverwriteStatus = selectedOverrideState == FeatureGateOverwriteState.On;
        FeatureGateItem.IsOverwritten = selectedOverrideState != FeatureGateOverwriteState.None;
        featureGatesPersistence.Update(FeatureGateItem);
    }

    public string RemoteStatus => FeatureGateItem.RemoteStatus ? "ON" : "OFF";

    private readonly ICurrentUser currentUser;
    private readonly IFeatureGatesPersistence featureGatesPersistence;
    private string gateName = string.Empty;
    private FeatureGateOverwriteState selectedOverrideState;
}
