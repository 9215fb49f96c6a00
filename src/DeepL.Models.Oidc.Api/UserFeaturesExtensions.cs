namespace DeepL.Models.Oidc.Api;

// The other half of the partial class in src/DeepL.Models.Oidc.Api/UserFeatures.cs.
public static partial class UserFeaturesExtensions
{
    /// <summary>
    /// True exactly when UsesOnlyFreeProducts is false.
    /// </summary>
    public static bool UsesAtLeastOneProProduct(this UserFeatures userFeatures)
        => !userFeatures.UsesOnlyFreeProducts();
}
