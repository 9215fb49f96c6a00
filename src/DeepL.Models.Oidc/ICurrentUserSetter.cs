/*
 * Lets internal code replace the current user, and null is allowed.
 */
using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Oidc;

#nullable enable

internal interface ICurrentUserSetter : ICurrentUser {
    new IUser? User { set; }
}
