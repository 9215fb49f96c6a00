using System;

namespace DeepL.Models.Oidc.Api
{
    /// <summary>
    /// AnonymousUser always reports UsingAnAccount as false, so IsAnonymous is true for it.
    /// </summary>
    public interface IUser
    {
        /// <summary>
        /// This is a default interface member, so it can only be reached through an IUser-typed
        /// reference.
        /// </summary>
        public bool IsAnonymous => !UsingAnAccount;

        /// <summary>
        /// Gets the user identifier.
        /// </summary>
        Guid UserId { get; }

        /// <summary>
        /// Gets the organisation identifier.
        /// </summary>
        string OrganisationId { get; }

        /// <summary>
        /// Gets the e-mail.
        /// </summary>
        string EMail { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// True if this user is logged in.
        /// </summary>
        bool UsingAnAccount { get; }

        /// <summary>
        /// User features and permissions of this account.
        /// </summary>
        UserFeatures UserFeatures { get; }

        /// <summary>
        /// Gets the assigned cell identifier.
        /// </summary>
        string AssignedCell { get; }
    }
}
