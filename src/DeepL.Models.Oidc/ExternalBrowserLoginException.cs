/*
 * Login exception for failing to open an external browser; every constructor prefixes its message
 * with a fixed text.
 */
using System;

namespace DeepL.Models.Oidc;

[Serializable]
public class ExternalBrowserLoginException : LoginException
{
    private const string baseMessage = "Could not open external browser";

    public ExternalBrowserLoginException() : base(baseMessage) { }
    /// <summary>
    /// A message "x" becomes "Could not open external browser: x".
    /// </summary>
    public ExternalBrowserLoginException(string message) : base(baseMessage + ": " + message) { }
    public ExternalBrowserLoginException(string message, Exception innerException) : base(baseMessage + ": " + message, innerException) { }
    public ExternalBrowserLoginException(Exception innerException) : base(baseMessage, innerException) { }
}
