/*
 * Tracks the signed-in user, starting as an anonymous offline user, and publishes each new user to
 * subscribers. Setting User stores the raw user and then publishes either it or a
 * feature-overridden copy, depending on whether an override is active and the server is not Live.
 * Whenever the override source signals a change, the stored raw user is re-published, so overrides
 * are applied or removed without a new login.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Models.Oidc;

#pragma warning disable MA0046 // Use EventHandler<T> to declare events
internal sealed class CurrentUser : ICurrentUserSetter
{
    /// <summary>
    /// Shared default user with the offline feature set, used until a real user is assigned.
    /// </summary>
    internal static readonly AnonymousUser anonymousUser = new(UserFeatures.OfflineDefault);

    private readonly BehaviorSubject<IUser> observeUserChanges;
    private readonly Subject<IUser> observeUserRenews = new();
    private readonly CompositeDisposable compositeDisposable = new();

    private readonly IUserFeaturesOverride userFeaturesOverride;
    private readonly IServerInformation serverInformation;
    private readonly ILogger logger;

    private IUser user;
    /// <summary>
    /// The value actually exposed and published; it equals user unless a feature override replaced
    /// it.
    /// </summary>
    private IUser overwrittenUser;

    #region ICurrentUser
    /// <inheritdoc/>
    public IObservable<IUser> ObserveUserChanges => observeUserChanges.AsObservable();

    /// <inheritdoc/>
    public IUser User
    {
        // Reading User returns the possibly overridden user, not necessarily the value last
        // assigned.
        get => overwrittenUser;
        set
        {
            user = value;
            SetUser(value);
        }
    }
    #endregion

    public CurrentUser(
        IUserFeaturesOverride userFeaturesOverride,
        IServerInformation serverInformation,
        ILogger logger)
    {
        this.userFeaturesOverride = userFeaturesOverride;
        this.serverInformation = serverInformation;
        this.logger = logger;

        overwrittenUser = anonymousUser;
        user = anonymousUser;
        observeUserChanges = new BehaviorSubject<IUser>(overwrittenUser).DisposeLaterBy(compositeDisposable);

        observeUserRenews.DisposeLaterBy(compositeDisposable);

        // Re-running SetUser on the raw user, never on overwrittenUser, keeps overrides from
        // stacking on top of an already overridden user.
        userFeaturesOverride.ObserveOverwrittenUserFeaturesSignals
            .Subscribe(_ => SetUser(user))
            .DisposeLaterBy(compositeDisposable);
    }

    private void SetUser(IUser newUser)
    {
        logger.Info("Signaling updated user {NewUser}", newUser);

        // Overrides apply only while active and when not routed to the Live server; otherwise the
        // user passes through unchanged.
        if (userFeaturesOverride.IsOverrideActive && serverInformation.Server != RouteServer.Live)
        {
            logger.Info("Overriding user features for user {NewUser} is active");
            overwrittenUser = userFeaturesOverride.Override(newUser);

            observeUserChanges.OnNext(overwrittenUser);
        }
        else
        {
            overwrittenUser = newUser;

            observeUserChanges.OnNext(newUser);
        }
        logger.Info("Signaling updated user finished");
    }

    #region IDisposable
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
    #endregion
}
