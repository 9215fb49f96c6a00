/*
 * Judges renew failures as transient by searching their text, ignoring case, for fixed fragments.
 * Exceptions are searched along their whole InnerException chain, and refresh results in both
 * Error and ErrorDescription. Renew results are searched only in ErrorText. Null or empty text is
 * not transient.
 */
namespace DeepL.Rpc.Oidc;

using DeepL.Models.Oidc;
using DeepL.Utilities.DI;
using IdentityModel.OidcClient.Results;

internal sealed class TransientRenewErrorChecker : ITransientRenewErrorChecker, ITransient
{
    // Failures that pass by themselves: no connection, a timeout, the server unavailable or overloaded.
    private static readonly string[] transientErrorMessages =
    {
        "Connection refused",
        "actively refused",
        "No such host is known",
        "Name or service not known",
        "An error occurred while sending the request",
        "timed out",
        "Timeout",
        "Internal Server Error",
        "Bad Gateway",
        "Service Unavailable",
        "Gateway Timeout",
        "Too Many Requests"
    };

    public bool IsTransientRenewException(Exception exception)
    {
        // Walks from the outer exception inward, so a wrapper whose inner exception says
        // "Connection refused" still counts as transient.
        for (Exception? current = exception; current is not null; current = current.InnerException)
        {
            if (ContainsTransientErrorMessage(current.Message))
            {
                return true;
            }
        }

        return false;
    }

    public bool IsTransientRenewError(RefreshTokenResult refreshTokenResult)
    {
        return ContainsTransientErrorMessage(refreshTokenResult.Error) ||
               ContainsTransientErrorMessage(refreshTokenResult.ErrorDescription);
    }

    /// <summary>
    /// Only ErrorText is checked on a built RenewResult; RenewTokenHandler fills it from the
    /// server's description or the exception's type and message.
    /// </summary>
    public bool IsTransientRenewError(RenewResult renewResult)
    {
        return ContainsTransientErrorMessage(renewResult.ErrorText);
    }

    private static bool ContainsTransientErrorMessage(string? text)
    {
        // Substring matching is broad: any text containing "timeout" in any case, such as
        // "ReadTimeout", counts as transient.
        return !string.IsNullOrEmpty(text) &&
               transientErrorMessages.Any(message => text.Contains(message, StringComparison.OrdinalIgnoreCase));
    }
}
