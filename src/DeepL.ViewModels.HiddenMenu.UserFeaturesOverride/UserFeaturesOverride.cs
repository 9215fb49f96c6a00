/*
 * Holds an on/off switch and a features transform, and applies them to users. When the switch is
 * on, Override runs the transform on a user's features and rebuilds the user around the result.
 * Each assignment of the transform, each real change of the switch, and each SignalOverrideChange
 * call pushes a value through a subject so subscribers can re-read overridden users.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using JetBrains.Annotations;

namespace DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
internal class UserFeaturesOverride : IUserFeaturesOverride
{
    public bool IsOverrideActive
    {
        get => isOverrideActive;
        set
        {
            if (isOverrideActive != value)
            {
                isOverrideActive = value;
                SignalOverrideChange();
            }
        }
    }

    /// <summary>
    /// Signals on every assignment, even when the same function is assigned again.
    /// </summary>
    public Func<UserFeatures, UserFeatures> OverwriteUserFeaturesMethod
    {
        get => overwriteUserFeaturesMethod;
        set
        {
            overwriteUserFeaturesMethod = value;
            SignalOverrideChange();
        }
    }

    public IObservable<Unit> ObserveOverwrittenUserFeaturesSignals => overwrittenUserFeaturesSignals.AsObservable();

    /// <summary>
    /// While inactive, the same instance is returned untouched.
    /// </summary>
    public IUser Override(IUser userToOverride)
    {
        if (!IsOverrideActive)
        {
            return userToOverride;
        }

        UserFeatures overwrittenUserFeatures = OverrideUserFeatures(userToOverride);
        return OverrideUser(userToOverride, overwrittenUserFeatures);
    }

    private UserFeatures OverrideUserFeatures(IUser userToOverride)
    {
        return overwriteUserFeaturesMethod(userToOverride.UserFeatures);
    }

    /// <summary>
    /// Only the two known user types are rebuilt. Any other IUser comes back unchanged, and the
    /// computed features are dropped.
    /// </summary>
    private static IUser OverrideUser(IUser userToOverride, UserFeatures overwrittenUserFeatures)
    {
        return userToOverride switch
        {
            AnonymousUser _ => new AnonymousUser(overwrittenUserFeatures),
            DeepL.Models.Oidc.User user => new DeepL.Models.Oidc.User(
                user.UserId,
                user.OrganisationId,
                user.EMail,
                user.Name,
                overwrittenUserFeatures,
                string.Empty
            ),
            _ => userToOverride
        };
    }

    public void SignalOverrideChange()
    {
        overwrittenUserFeaturesSignals.OnNextUnit();
    }

    private bool isOverrideActive;

    /// <summary>
    /// A plain subject keeps no value, so a subscriber sees only signals emitted after it
    /// subscribes.
    /// </summary>
    private readonly Subject<Unit> overwrittenUserFeaturesSignals = new();

    private Func<UserFeatures, UserFeatures> overwriteUserFeaturesMethod =
        IUserFeaturesOverride.IdentityMethod;
}
