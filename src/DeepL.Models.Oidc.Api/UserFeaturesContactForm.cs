/*
 * Contact form kinds, where zero means Unspecified rather than Anonymous.
 */
namespace DeepL.Models.Oidc.Api;

public enum UserFeaturesContactForm
{
    Unspecified = 0,
    Anonymous = 1,
    Free = 2,
    Pro = 3
}
