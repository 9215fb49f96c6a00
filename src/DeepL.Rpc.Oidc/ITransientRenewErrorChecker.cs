namespace DeepL.Rpc.Oidc;

using DeepL.Models.Oidc;
using IdentityModel.OidcClient.Results;

/// <summary>
/// Lets renew retry policies decide whether to try again. It covers thrown exceptions and both
/// result shapes, RefreshTokenResult and RenewResult.
/// </summary>
internal interface ITransientRenewErrorChecker
{
    /// <summary>
    ///     Checks if <paramref name="exception" /> is a transient renew error that contains certain error messages.
    /// </summary>
    /// <param name="exception">The exception to check</param>
    /// <returns>True if <paramref name="exception" /> is a transient renew error, otherwise false</returns>
    bool IsTransientRenewException(Exception exception);

    /// <summary>
    ///     Checks if <paramref name="refreshTokenResult" /> is a transient renew error that contains certain error messages.
    /// </summary>
    /// <param name="refreshTokenResult">The renew result to check</param>
    /// <returns>True if <paramref name="refreshTokenResult" /> is a transient renew error, otherwise false</returns>
    bool IsTransientRenewError(RefreshTokenResult refreshTokenResult);

    /// <summary>
    ///     Checks if <paramref name="renewResult" /> contains an unsuccessful renew result that contains certain error
    ///     messages.
    /// </summary>
    /// <param name="renewResult">The renew result to check</param>
    /// <returns>True if <paramref name="renewResult" /> is a transient renew error, otherwise false</returns>
    bool IsTransientRenewError(RenewResult renewResult);
}
