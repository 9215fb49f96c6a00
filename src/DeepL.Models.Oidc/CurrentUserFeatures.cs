/*
 * Mirrors the features of the current user, keeping the latest value in a property and
 * re-publishing it through a replaying subject. Each user change from the current-user source is
 * mapped to its features and pushed through, and the subscription ends when this object is
 * disposed.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Models.Oidc;

#pragma warning disable MA0046 // Use EventHandler<T> to declare events
internal sealed class CurrentUserFeatures : ICurrentUserFeatures
{
    private readonly BehaviorSubject<UserFeatures> userFeaturesSubject;
    private readonly CompositeDisposable compositeDisposable = new();

    #region ICurrentUserFeatures
    /// <inheritdoc/>
    public UserFeatures UserFeatures { get; private set; }

    /// <inheritdoc/>
    public IObservable<UserFeatures> ObserveUserFeatureChanges => userFeaturesSubject.AsObservable();
    #endregion

    public CurrentUserFeatures(
        ILogger logger,
        ICurrentUser currentUser)
    {
        // Seeds both the property and the subject from the user present at construction, so early
        // subscribers get a value before any change arrives.
        UserFeatures = currentUser.User.UserFeatures;
        userFeaturesSubject = new BehaviorSubject<UserFeatures>(UserFeatures);

        currentUser.ObserveUserChanges.Select(user => user.UserFeatures)
            .Subscribe(userFeatures =>
            {
                logger.Info("Signaling updated user features");
                // The property is updated before emitting, so subscribers reading UserFeatures
                // inside their handler see the new value.
                UserFeatures = userFeatures;
                logger.Info("User features are {UserFeatures}", UserFeatures);
                // Emits on every user change, even when the new user's features equal the previous
                // ones.
                userFeaturesSubject.OnNext(UserFeatures);
                logger.Info("Signaling updated user features finished");
            })
            .DisposeLaterBy(compositeDisposable);
    }

    #region IDisposable
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
    #endregion
}
