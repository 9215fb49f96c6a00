/*
 * Converts service levels between the model and view-model enums case by case. None, Free and Pro
 * map to their namesakes, and every other value becomes Unspecified in either direction. A round
 * trip therefore keeps those three levels and collapses everything else to Unspecified.
 */
using DeepL.Models.Oidc.Api;

namespace DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;

internal static class UserFeaturesServiceLevelExtensions
{
    public static UserFeaturesServiceLevel ToModel(this UserFeaturesServiceLevelViewModel vm)
    {
        return vm switch
        {
            UserFeaturesServiceLevelViewModel.None     => UserFeaturesServiceLevel.None,
            UserFeaturesServiceLevelViewModel.Free     => UserFeaturesServiceLevel.Free,
            UserFeaturesServiceLevelViewModel.Pro      => UserFeaturesServiceLevel.Pro,
            _ => UserFeaturesServiceLevel.Unspecified
        };
    }

    public static UserFeaturesServiceLevelViewModel ToViewModel(this UserFeaturesServiceLevel model)
    {
        return model switch
        {
            UserFeaturesServiceLevel.None    => UserFeaturesServiceLevelViewModel.None,
            UserFeaturesServiceLevel.Free    => UserFeaturesServiceLevelViewModel.Free,
            UserFeaturesServiceLevel.Pro     => UserFeaturesServiceLevelViewModel.Pro,
            _ => UserFeaturesServiceLevelViewModel.Unspecified
        };
    }
}
