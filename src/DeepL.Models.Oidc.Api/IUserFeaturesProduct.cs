/*
 * Common view of a product's feature block: id and service level.
 */
namespace DeepL.Models.Oidc.Api;

public interface IUserFeaturesProduct
{
    UserProduct ProductId { get; }
    UserFeaturesServiceLevel ServiceLevel { get; }
}
