/*
 * Where favorites are kept; zero (Unspecified) is the default value.
 */
namespace DeepL.Models.Oidc.Api;

public enum FavoritesStorage
{
    Unspecified = 0,
    None = 1,
    Locally = 2,
    Cloud = 3
}
