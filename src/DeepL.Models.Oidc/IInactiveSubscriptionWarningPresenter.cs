/*
 * Shows the inactive-subscription warning and asynchronously returns the user's answer.
 */
namespace DeepL.Models.Oidc;

#nullable enable

public interface IInactiveSubscriptionWarningPresenter {
    Task<InactiveSubscriptionWarningAnswer> ShowWarningAsync();
}
