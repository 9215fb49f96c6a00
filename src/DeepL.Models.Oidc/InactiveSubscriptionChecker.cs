/*
 * Decides whether to show the inactive-subscription warning and maps the user's answer to Continue
 * or Cancel. A stored preference remembers that the warning was shown. It is set after any
 * conclusive answer and reset once the user's features stop flagging an inactive subscription, so
 * a later inactive period prompts again.
 */
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Logging;

namespace DeepL.Models.Oidc;

internal sealed class InactiveSubscriptionChecker : IInactiveSubscriptionChecker
{
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly IAccountPreferencesHandling accountPreferencesHandling;
    private readonly IInactiveSubscriptionWarningPresenter inactiveSubscriptionWarningPresenter;
    private readonly ILogger logger;

    public InactiveSubscriptionChecker(
        ICurrentUserFeatures currentUserFeatures,
        IAccountPreferencesHandling accountPreferencesHandling,
        IInactiveSubscriptionWarningPresenter inactiveSubscriptionWarningPresenter,
        ILogger logger)
    {
        this.currentUserFeatures = currentUserFeatures;
        this.accountPreferencesHandling = accountPreferencesHandling;
        this.inactiveSubscriptionWarningPresenter = inactiveSubscriptionWarningPresenter;
        this.logger = logger;
    }

    public async Task<InactiveSubscriptionCheckResult> CheckAsync()
    {
        logger.Info(@"Check for inactive subscription...");
        if (IsInactiveSubscriptionWarningNeeded())
        {
            logger.Info(@"Inactive subscription warning is needed.");

            var inactiveSubscriptionWarningAnswer = await inactiveSubscriptionWarningPresenter.ShowWarningAsync();
            logger.Info(@"Inactive subscription answer is {Answer}", inactiveSubscriptionWarningAnswer);

            // An inconclusive answer leaves the flag unset, so the warning comes back on the next
            // check. The default arm below also maps that answer to Cancel.
            if (inactiveSubscriptionWarningAnswer != InactiveSubscriptionWarningAnswer.Inconclusive)
            {
                accountPreferencesHandling.HasInactiveSubscriptionWindowBeenShown = true;
            }

            return (inactiveSubscriptionWarningAnswer switch
            {
                InactiveSubscriptionWarningAnswer.OK => InactiveSubscriptionCheckResult.Continue,
                InactiveSubscriptionWarningAnswer.Cancel => InactiveSubscriptionCheckResult.Cancel,
                _ => InactiveSubscriptionCheckResult.Cancel
            });
        }

        // Clears the shown flag once the warning no longer applies, so it can be shown again
        // later.
        if (!currentUserFeatures.UserFeatures.Subscription.HasInactiveSubscriptionWarning &&
            accountPreferencesHandling.HasInactiveSubscriptionWindowBeenShown)
        {
            accountPreferencesHandling.HasInactiveSubscriptionWindowBeenShown = false;
        }

        logger.Info(@"Check for inactive subscription finished");

        return InactiveSubscriptionCheckResult.Continue;
    }

    /// <summary>
    /// True only when the features carry the warning and it has not yet been shown.
    /// </summary>
    private bool IsInactiveSubscriptionWarningNeeded()
    {
        return
            currentUserFeatures.UserFeatures.Subscription.HasInactiveSubscriptionWarning
            && !accountPreferencesHandling.HasInactiveSubscriptionWindowBeenShown;
    }
}
