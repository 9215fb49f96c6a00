/*
 * One asynchronous check whose result is either Continue or Cancel.
 */
namespace DeepL.Models.Oidc.Api;

public interface IInactiveSubscriptionChecker
{
    public Task<InactiveSubscriptionCheckResult> CheckAsync();
}
