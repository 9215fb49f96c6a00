using System;
using System.Threading.Tasks;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Logging;
using Xunit;

namespace DeepL.Tests.Models;

public class InactiveSubscriptionCheckerTests
{
    /// <summary>
    /// Subscribing throws, so these checks pass only while the checker reads UserFeatures once.
    /// </summary>
    private sealed class Features(bool hasInactiveSubscriptionWarning) : ICurrentUserFeatures
    {
        public UserFeatures UserFeatures { get; } =
            new() { Subscription = new() { HasInactiveSubscriptionWarning = hasInactiveSubscriptionWarning } };

        public IObservable<UserFeatures> ObserveUserFeatureChanges => throw new NotSupportedException();
    }

    private sealed class Warning(InactiveSubscriptionWarningAnswer answer) : IInactiveSubscriptionWarningPresenter
    {
        /// <summary>
        /// This counts how often the warning was shown.
        /// </summary>
        public int Shown { get; private set; }

        public Task<InactiveSubscriptionWarningAnswer> ShowWarningAsync()
        {
            Shown++;
            return Task.FromResult(answer);
        }
    }

    /// <summary>
    /// This returns the check result, the number of warnings shown, and the persisted "shown" flag
    /// afterwards.
    /// </summary>
    private static async Task<(InactiveSubscriptionCheckResult Result, int Shown, bool MarkedShown)> CheckAsync(
        bool inactive, bool shownBefore, InactiveSubscriptionWarningAnswer answer)
    {
        // The checker reads this flag and may set or clear it.
        var preferences = new FakeAccountPreferences { HasInactiveSubscriptionWindowBeenShown = shownBefore };
        var warning = new Warning(answer);
        var result = await new InactiveSubscriptionChecker(new Features(inactive), preferences, warning, NullLogger.Instance).CheckAsync();
        return (result, warning.Shown, preferences.HasInactiveSubscriptionWindowBeenShown);
    }

    [Fact]
    public async Task WarnsOnceAboutAnInactiveSubscriptionAndLetsTheUserChooseWhetherToGoOn()
    {
        // Inactive, not warned yet: the warning decides; a real answer is remembered, "already visible" is not.
        Assert.Equal((InactiveSubscriptionCheckResult.Continue, 1, true),
            await CheckAsync(inactive: true, shownBefore: false, InactiveSubscriptionWarningAnswer.Continue));
        // Cancelling still marks the warning as shown, so the next request goes on without a
        // warning.
        Assert.Equal((InactiveSubscriptionCheckResult.Cancel, 1, true),
            await CheckAsync(inactive: true, shownBefore: false, InactiveSubscriptionWarningAnswer.Cancel));
        Assert.Equal((InactiveSubscriptionCheckResult.Cancel, 1, false),
            await CheckAsync(inactive: true, shownBefore: false, InactiveSubscriptionWarningAnswer.AlreadyVisible));

        // Warned before: no second warning, the request goes on.
        Assert.Equal((InactiveSubscriptionCheckResult.Continue, 0, true),
            await CheckAsync(inactive: true, shownBefore: true, InactiveSubscriptionWarningAnswer.Cancel));

        // Subscription active again: goes on and forgets the earlier warning, so a later lapse warns again.
        Assert.Equal((InactiveSubscriptionCheckResult.Continue, 0, false),
            await CheckAsync(inactive: false, shownBefore: true, InactiveSubscriptionWarningAnswer.Cancel));
    }
}
