/*
 * Contract for recording sign-in outcomes as statistics: cancellation, failure and success for a
 * given authorization mode, and sign-up starts tagged with a campaign and a click-out identifier.
 */
using System;
using DeepL.Models.Oidc.Api;

namespace DeepL.ViewModels.Oidc;

public interface IOidcViewModelStatisticSender
{
    void SendUserCancelledStatistic(AuthorizationMode authorizationMode);
    void SendAuthorizationFailedStatistic(AuthorizationMode authorizationMode);
    void SendSignUpStartedStatistic(string utmCampaign, Guid clickoutGuid);
    void SendAuthorizationSuccessfulStatistic(AuthorizationMode authorizationMode);
}
