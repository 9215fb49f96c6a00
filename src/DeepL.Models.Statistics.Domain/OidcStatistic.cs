/*
 * Records a login, logout or session event with an optional account id.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class OidcStatistic(OidcStatistic.Action userAction) : Statistic
{
    /// <summary>
    /// Action has no Unspecified member, so a default Action value is UserLogin.
    /// </summary>
    public enum Action
    {
        UserLogin,
        AutomaticLogin,
        UserLogout,
        AutomaticLogout,
        StatisticSessionIdChanged,
        InvoluntaryLogoutBannerShown,
        OidcLoginSuccess,
        UserLoginRequestFromWindowsNotification,
        UserCancelledLogin,
        OidcLoginFailed,
        AuthorizationError, CancelledByUser, FirstLoginSuccessful, InitialLogin, Login,
        LoginButtonClickedFromLogoutBanner, Logout, SessionExpired, StartupFailed, StartupSuccess, Token401,
    }

    public Action UserAction { get; } = userAction;

    /// <summary>
    /// Null unless an object initializer supplies it.
    /// </summary>
    public Guid? AccountId { get; init; }
}
