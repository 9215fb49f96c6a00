using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Unit = System.Reactive.Unit;

namespace DeepL.Models.Oidc.Api
{
    /// <summary>
    /// A class that can overwrite a <see cref="UserFeatures"/>
    /// </summary>
    public interface IUserFeaturesOverride
    {
        /// <summary>
        /// An identity method with no effect, so the passed <see cref="UserFeatures"/> are returned unchanged.
        /// Especially used as a default value for <see cref="OverwriteUserFeaturesMethod"/>.
        /// </summary>
        public static readonly Func<UserFeatures, UserFeatures> IdentityMethod = userFeatures => userFeatures;

        /// <summary>
        /// Indicates whether an actual overwrite is active
        /// </summary>
        bool IsOverrideActive { get; set; }

        /// <summary>
        /// The method to apply to the passed <see cref="UserFeatures"/>.
        /// </summary>
        /// <remarks>
        /// By default, this is <see cref="IdentityMethod"/> that just returns the passed <see cref="UserFeatures"/> unchanged.
        /// </remarks>
        Func<UserFeatures, UserFeatures> OverwriteUserFeaturesMethod { get; set; }

        /// <summary>
        /// Signals that the overwrite may have been changed, possibly resulting in new <see cref="UserFeatures"/>.
        /// </summary>
        void SignalOverrideChange();

        /// <summary>
        /// Overrides the <see cref="UserFeatures"/> of the passed <see cref="IUser"/>, if an override is active.
        /// </summary>
        /// <remarks>
        /// Returns an <see cref="IUser"/> with overwritten <see cref="UserFeatures"/>.
        /// Returns the original <paramref name="userToOverride"/> <see cref="IUser"/> unchanged,
        /// when no overwrite is active.<br />
        /// Additionally, it will signal <see cref="ObserveOverwrittenUserFeaturesSignals"/>
        /// if a change is detected in how the <see cref="IUser.UserFeatures"/>
        /// should be handled.<br />
        /// Implementations of this returned type, may use
        /// <see cref="AnonymousUser.UpdateUserFeatures"/> to keep the internal state of the returned <see cref="IUser"/>
        /// always up-to-date to any possible apparent internal changes.
        /// </remarks>
        /// <param name="userToOverride">The original <see cref="IUser"/> to override</param>
        IUser Override(IUser userToOverride);

        /// <summary>
        /// Emits every time when <see cref="Override"/> detected a change in the <see cref="IUser.UserFeatures"/>.
        /// </summary>
        IObservable<Unit> ObserveOverwrittenUserFeaturesSignals { get; }
    }
}
