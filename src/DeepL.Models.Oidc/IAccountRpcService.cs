/*
 * Fetches user feature sets within a timeout the caller gives. It can fetch them for the current
 * user, for a given plan id, or for anonymous and free users. It is disposable, so its owner must
 * release it.
 */
using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Oidc;

#nullable enable

public interface IAccountRpcService : IDisposable {
    Task<UserFeatures> GetUserFeaturesAsync(TimeSpan timeout, CancellationToken cancellationToken = default);
    Task<UserFeatures> GetUserFeaturesAsync(string planId, TimeSpan timeout, CancellationToken cancellationToken = default);
    Task<UserFeatures> GetAnonymousUserFeaturesAsync(TimeSpan timeout, CancellationToken cancellationToken = default);
    Task<UserFeatures> GetFreeUserFeaturesAsync(TimeSpan timeout, CancellationToken cancellationToken = default);
}
