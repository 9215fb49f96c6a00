namespace DeepL.Models.Statistics.Domain;

/// <summary>
/// Statistics for the inclusive signup onboarding steps.
/// </summary>
public class SignUpStatistic(SignUpStatistic.Action userAction) : ViewTrackingStatistic(ViewOpenedKind.SignUpWebView)
{
    /// <summary>
    /// SignUpStarted is 0 and so the default. Values are positional, so an inserted member
    /// renumbers every member after it.
    /// </summary>
    public enum Action
    {
        /// <summary>
        /// Signup was started.
        /// </summary>
        SignUpStarted,

        /// <summary>
        /// Signup finished successfully.
        /// </summary>
        SignUpSuccessful,

        /// <summary>
        /// Switch to login was requested.
        /// </summary>
        LoginClicked,

        /// <summary>
        /// Signup has failed.
        /// </summary>
        SignUpFailed,

        /// <summary>
        /// User has canceled the sign-up.
        /// </summary>
        SignUpCanceledByUser,
        CancelledByUser, FailedDueToAuthtokenNotFound, Started, Successful,
    }

    public Action UserAction { get; } = userAction;
}
