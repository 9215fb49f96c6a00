/*
 * Exception for failed logouts, whose message always starts with "Failed to logout", adding ": "
 * and the detail when given. IdentityManager's LogoutAsync builds it from an error result and
 * catches it itself.
 */
using System;

namespace DeepL.Models.Oidc;

[Serializable]
public class LogoutException : AccountManagerException
{
    private const string baseMessage = @"Failed to logout";

    public LogoutException()
        : base(baseMessage) { }

    public LogoutException(string message)
        : base($"{baseMessage}: {message}") { }

    public LogoutException(string message, Exception innerException)
        : base($"{baseMessage}: {message}", innerException) { }

    public LogoutException(Exception innerException)
        : base(baseMessage, innerException) { }
}
