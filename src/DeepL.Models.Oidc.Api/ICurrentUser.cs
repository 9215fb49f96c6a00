/*
 * Current user, plus an observable stream of its replacements.
 */
namespace DeepL.Models.Oidc.Api;

public interface ICurrentUser
{
    IObservable<IUser> ObserveUserChanges { get; }
    IUser User { get; }
}
