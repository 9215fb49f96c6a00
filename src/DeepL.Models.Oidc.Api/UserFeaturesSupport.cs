using System.Collections.Immutable;

namespace DeepL.Models.Oidc.Api;

/// <summary>
/// A grouped group of support-related features on <see cref="UserFeatures"/>
/// </summary>
public record UserFeaturesSupport
{
    /// <summary>
    /// An array of tags that can identify a user.
    /// </summary>
    public string[] Tags { get; init; } = [];

    /// <summary>
    /// Indicates how a user should proceed, if they want to contact us.
    /// </summary>
    public UserFeaturesContactForm ContactForm { get; init; }
}
