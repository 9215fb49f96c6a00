/*
 * Picks the block-wall account view model for a user and creates a new instance each time through
 * the injected factory delegates. The checks run in a fixed order, and the first match wins.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.B2B.BlockUsage;

public class BlockAccountViewModelFactory : IBlockAccountViewModelFactory, IContainerInstance
{
    private readonly Func<BlockAnonymousAccountViewModel> anonymousAccountViewModelFactory;
    private readonly Func<BlockFreeAccountViewModel> freeAccountViewModelFactory;
    private readonly Func<BlockSubscriptionExpiredViewModel> subscriptionExpiredViewModelFactory;

    public BlockAccountViewModelFactory(Func<BlockAnonymousAccountViewModel> anonymousAccountViewModelFactory, Func<BlockFreeAccountViewModel> freeAccountViewModelFactory, Func<BlockSubscriptionExpiredViewModel> subscriptionExpiredViewModelFactory)
    {
        this.anonymousAccountViewModelFactory = anonymousAccountViewModelFactory;
        this.freeAccountViewModelFactory = freeAccountViewModelFactory;
        this.subscriptionExpiredViewModelFactory = subscriptionExpiredViewModelFactory;
    }

    public IBlockAccountViewModel GetInstance(IUser user)
    {
        // This is checked first, so an inactive-subscription warning wins over the anonymous and
        // free-user cases.
        if (user.UserFeatures.Subscription.HasInactiveSubscriptionWarning)
        {
            return subscriptionExpiredViewModelFactory.Invoke();
        }

        if (user.IsAnonymous)
        {
            return GetAnonymousAccountViewModel();
        }

        if (user.UserFeatures.UsesOnlyFreeProducts())
        {
            return freeAccountViewModelFactory.Invoke();
        }

        // A user who neither uses only free products nor has any Pro product falls back to the
        // login variant.
        if (!user.UserFeatures.UsesAtLeastOneProProduct())
        {
            return GetAnonymousAccountViewModel();
        }

        // Pro users get null, and BlockUsageContentViewModel then shows the login text as its
        // fallback.
        return null;
    }

    public IBlockAccountViewModel GetAnonymousAccountViewModel()
    {
        return anonymousAccountViewModelFactory.Invoke();
    }
}
