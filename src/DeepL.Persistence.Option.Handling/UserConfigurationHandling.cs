/*
 * Subscriptions set up in the constructor write the refresh token, access token and user into the
 * Options entity on the background scheduler. The Load methods read these fields back, unprotect
 * them and deserialize them. Store and Load take storageLock, so background writes and foreground
 * reads do not interleave on those fields. Empty tokens and users without an account are stored as
 * null, which Load reports as nothing stored. The old login key is only tested for presence and
 * deleted.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Cryptography;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Security;
using Newtonsoft.Json;

namespace DeepL.Persistence.Option.Handling;

// Keeps the sign-in (tokens and user) of this run for the next one: it follows the current identity and user and
// stores them as JSON protected by the OS for the current user (IDataProtector).
internal sealed class UserConfigurationHandling : IUserConfigurationHandling, IContainerInstance, IDisposable
{
    // The pre-OIDC sign-in kept its login in the password storage under this key.
    private const string OldLoginKey = "DeepLLogin";

    private readonly IRepository<Options> repository;
    private readonly ILogger logger;
    private readonly IPasswordStorage passwordStorage;
    private readonly IDataProtector dataProtector;
    /// <summary>
    /// Taken by Store, Load and SaveProCountryState; LoadProCountryState reads without it.
    /// </summary>
    private readonly object storageLock = new();
    private readonly CompositeDisposable compositeDisposable = new();

    public UserConfigurationHandling(
        IRepository<Options> repository,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        ICurrentIdentity currentIdentity,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentUser currentUser,
        ILogger logger,
        IPasswordStorage passwordStorage,
        IDataProtector dataProtector)
    {
        this.repository = repository;
        this.logger = logger;
        this.passwordStorage = passwordStorage;
        this.dataProtector = dataProtector;

        // Each source replays its current value first: only the changes from now on are stored.
        var scheduler = haveBackgroundScheduler.BackgroundScheduler;
        // An empty token is stored as null, which LoadRefreshToken later turns into
        // RefreshToken.None.
        currentIdentity.ObserveRefreshTokenChanges
            .Skip(1)
            .ObserveOn(scheduler)
            .Subscribe(token => Store((options, value) => options.ProtectedRefreshToken = value, token.IsEmpty() ? null : token))
            .DisposeLaterBy(compositeDisposable);
        currentIdentity.ObserveAccessTokenChanges
            .Skip(1)
            .ObserveOn(scheduler)
            .Subscribe(token => Store((options, value) => options.ProtectedAccessToken = value, token.IsEmpty() ? null : token))
            .DisposeLaterBy(compositeDisposable);
        currentUser.ObserveUserChanges
            .Skip(1)
            .ObserveOn(scheduler)
            .Subscribe(StoreUser)
            .DisposeLaterBy(compositeDisposable);
        // The stored user carries the features of its last update.
        currentUserFeatures.ObserveUserFeatureChanges
            .Skip(1)
            .ObserveOn(scheduler)
            .Subscribe(_ => StoreUser(currentUser.User))
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Falls back to None both when nothing is stored and when unprotecting or parsing fails.
    /// </summary>
    public RefreshToken LoadRefreshToken() => Load<RefreshToken>(options => options.ProtectedRefreshToken) ?? RefreshToken.None;

    /// <summary>
    /// Passing null clears the field without calling the protector.
    /// </summary>
    public void ClearRefreshToken() => Store<RefreshToken>((options, value) => options.ProtectedRefreshToken = value, null);

    public AccessToken LoadAccessToken() => Load<AccessToken>(options => options.ProtectedAccessToken) ?? AccessToken.None;

    /// <summary>
    /// Deserialized as the concrete User type, which is the type StoreUser writes.
    /// </summary>
    public IUser? LoadUser() => Load<User>(options => options.ProtectedUser);

    public ProCountryState LoadProCountryState() => repository.Entity.ProCountryState;

    public void SaveProCountryState(ProCountryState proCountryState)
    {
        lock (storageLock)
        {
            repository.Entity.ProCountryState = proCountryState;
            repository.Save();
        }
    }

    public bool HasOldUserInformation => passwordStorage.Load(OldLoginKey) is not null;

    public void ClearOldUserInformation() => passwordStorage.Delete(OldLoginKey);

    private void StoreUser(IUser user)
    {
        // Reuses the instance when it already is a User and otherwise copies its fields into a new
        // User, so the JSON has the shape Load<User> expects. A user without an account clears the
        // stored user.
        var storedUser = user.UsingAnAccount
            ? user as User ?? new User(user.UserId, user.OrganisationId, user.EMail, user.Name, user.UserFeatures, user.AssignedCell)
            : null;
        Store((options, value) => options.ProtectedUser = value, storedUser);
    }

    private void Store<T>(Action<Options, string?> set, T? value)
        where T : class
    {
        lock (storageLock)
        {
            set(repository.Entity, value is null ? null : dataProtector.Protect(JsonConvert.SerializeObject(value)));
            repository.Save();
        }
    }

    // null when nothing is stored or it cannot be read (e.g. protected by another OS user)
    private T? Load<T>(Func<Options, string?> get)
        where T : class
    {
        lock (storageLock)
        {
            var protectedValue = get(repository.Entity);
            if (string.IsNullOrEmpty(protectedValue))
            {
                return null;
            }

            try
            {
                // A failure to unprotect or deserialize is logged and treated as nothing stored,
                // and the stored value is left in place.
                return JsonConvert.DeserializeObject<T>(dataProtector.Unprotect(protectedValue));
            }
            catch (Exception e)
            {
                logger.Warning("Could not read the stored {Type}: {Exception}", typeof(T).Name, e);
                return null;
            }
        }
    }

    /// <summary>
    /// Disposing ends all four subscriptions, so later changes are no longer stored.
    /// </summary>
    public void Dispose() => compositeDisposable.Dispose();
}
