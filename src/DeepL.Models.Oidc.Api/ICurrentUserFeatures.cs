/*
 * Current feature set, plus an observable stream of its replacements.
 */
namespace DeepL.Models.Oidc.Api;

public interface ICurrentUserFeatures
{
    UserFeatures UserFeatures { get; }
    IObservable<UserFeatures> ObserveUserFeatureChanges { get; }
}
