/*
 * Turns the outcomes of a login or sign-up authorization into statistic events and hands them to
 * the injected event publisher. AuthorizationMode picks between OIDC login statistics and sign-up
 * statistics, and the class keeps no state besides the publisher.
 */
using System;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;

namespace DeepL.ViewModels.Oidc;

internal sealed class OidcViewModelStatisticSender(IEventPublisher eventPublisher) : IOidcViewModelStatisticSender
{
    public void SendUserCancelledStatistic(AuthorizationMode authorizationMode)
    {
        // Any mode other than Login falls into the else branch and is counted as a sign-up
        // cancellation.
        if (authorizationMode == AuthorizationMode.Login)
        {
            var statistic = new OidcStatistic(OidcStatistic.Action.CancelledByUser);
            eventPublisher.Publish(statistic);
        }
        else
        {
            var statistic = new SignUpStatistic(SignUpStatistic.Action.CancelledByUser);
            eventPublisher.Publish(statistic);
        }
    }

    public void SendAuthorizationFailedStatistic(AuthorizationMode authorizationMode)
    {
        if (authorizationMode == AuthorizationMode.Login)
        {
            var statistic = new OidcStatistic(OidcStatistic.Action.AuthorizationError);
            eventPublisher.Publish(statistic);
        }
        else
        {
            // No failure cause is passed in, so every non-login failure is reported as the
            // auth-token-not-found action.
            var statistic = new SignUpStatistic(SignUpStatistic.Action.FailedDueToAuthtokenNotFound);
            eventPublisher.Publish(statistic);
        }
    }

    public void SendSignUpStartedStatistic(string utmCampaign, Guid clickoutGuid)
    {
        var signUpStatistic = new SignUpStatistic(SignUpStatistic.Action.Started);
        eventPublisher.Publish(signUpStatistic);

        // Published after the sign-up start event, this clickout carries the caller's campaign and
        // guid, marked as a sign-up clickout from the sign-up flow.
        var clickoutStatistic = new ClickoutStatistic(ClickoutStatistic.ClickoutType.SignUp, ViewOpenedKind.SignUpFlow) { UtmCampaign = utmCampaign, Cid = clickoutGuid };
        eventPublisher.Publish(clickoutStatistic);
    }

    public void SendAuthorizationSuccessfulStatistic(AuthorizationMode authorizationMode)
    {
        // Only sign-up success is published; a successful login sends no event here.
        if (authorizationMode == AuthorizationMode.SignUp)
        {
            var statistic = new SignUpStatistic(SignUpStatistic.Action.Successful);
            eventPublisher.Publish(statistic);
        }
    }
}
