using System.Security;

namespace DeepL.Models.Cryptography;

/// <summary>
/// Passwords go in and out only as SecureString.
/// </summary>
public interface IPasswordStorage
{
    void Store(string key, SecureString password);

    // null when nothing is stored under the key
    SecureString? Load(string key);

    void Delete(string key);
}
