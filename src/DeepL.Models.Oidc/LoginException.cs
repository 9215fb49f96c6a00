/*
 * Exception for failed logins, whose message always starts with "Failed to login", followed by ":
 * " and the detail when one is given.
 */
using System;

namespace DeepL.Models.Oidc;

[Serializable]
public class LoginException : AccountManagerException
{
    private const string baseMessage = @"Failed to login";

    public LoginException()
        : base(baseMessage) { }

    public LoginException(string message)
        : base($"{baseMessage}: {message}") { }

    public LoginException(string message, Exception innerException)
        : base($"{baseMessage}: {message}", innerException) { }

    /// <summary>
    /// Keeps the base message unchanged while wrapping the cause; IdentityManager uses this form.
    /// </summary>
    public LoginException(Exception innerException)
        : base(baseMessage, innerException) { }
}
