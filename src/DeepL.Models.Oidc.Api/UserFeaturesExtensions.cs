namespace DeepL.Models.Oidc.Api;

// The other half of the partial class in 049_DeepLModelsOidcApi/src/DeepL.Models.Oidc.Api/UserFeatures.2.cs.
public static partial class UserFeaturesExtensions
{
    public static bool UsesAtLeastOneProProduct(this UserFeatures userFeatures)
        => !userFeatures.UsesOnlyFreeProducts();
}
