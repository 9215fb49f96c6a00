using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Statistics.Enricher;

// Adds whether a user is logged in, the account id and the plan.
internal sealed class UserEnricher(ICurrentUser currentUser, ICurrentUserFeatures currentUserFeatures) : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
        var user = currentUser.User;
        var userInformation = statistic.ClientInformation.UserInformation;
        userInformation.IsLoggedIn = user.UsingAnAccount;
        userInformation.AccountId = user.UsingAnAccount ? user.UserId : null;
        userInformation.PlanId = currentUserFeatures.UserFeatures.PlanId;
    }
}
