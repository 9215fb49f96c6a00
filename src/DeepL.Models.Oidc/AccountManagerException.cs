/*
 * Exception type for account-manager failures, offering the three standard exception constructors
 * and no members of its own.
 */
using System;

namespace DeepL.Models.Oidc;

[Serializable]
public class AccountManagerException : Exception
{
    public AccountManagerException() { }
    public AccountManagerException(string message) : base(message) { }
    public AccountManagerException(string message, Exception innerException) : base(message, innerException) { }
}
