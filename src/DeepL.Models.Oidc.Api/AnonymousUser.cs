using System;
using System.Reactive;

namespace DeepL.Models.Oidc.Api
{
    /// <summary>
    /// The anonymous user. Should be used when a user isn't logged in at all.
    /// </summary>
    public sealed class AnonymousUser : IUser
    {
        /// <summary>
        /// Gets the assigned cell identifier.
        /// </summary>
        /// <value>The assigned cell.</value>
        public string AssignedCell { get; } = string.Empty;

        /// <summary>
        /// An anonymous offline user with the default user features (cached).
        /// </summary>
        public static readonly AnonymousUser AnonymousOffline = new(UserFeatures.OfflineDefault);

        /// <summary>
        /// Gets the user identifier.
        /// </summary>
        public Guid UserId => Guid.Empty;

        /// <summary>
        /// Gets the organisation identifier.
        /// </summary>
        public string OrganisationId => string.Empty;

        /// <summary>
        /// Gets the e-mail.
        /// </summary>
        public string EMail => string.Empty;

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name => string.Empty;

        /// <summary>
        /// True if this user is using a DeepL account.
        /// </summary>
        public bool UsingAnAccount => false;

        /// <summary>
        /// User features and permissions of this account.
        /// </summary>
        public UserFeatures UserFeatures { get; private set; }

        /// <summary>
        /// AnonymousOffline is one shared static instance. Calling UpdateUserFeatures on it changes
        /// the features seen by every holder of that instance.
        /// </summary>
        public AnonymousUser(UserFeatures userFeatures) => UserFeatures = userFeatures;

        /// <summary>
        /// Updates user features to respect configuration overrides.
        /// </summary>
        public void UpdateUserFeatures(UserFeatures userFeatures) => UserFeatures = userFeatures;

        /// <summary>
        /// Only the type name is returned, so no feature data appears in logs.
        /// </summary>
        public override string ToString() => nameof(AnonymousUser);
    }
}
