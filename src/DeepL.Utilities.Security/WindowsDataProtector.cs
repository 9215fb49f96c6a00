/*
 * Encrypts and decrypts data with Windows DPAPI. The string overloads turn text into UTF-8 bytes,
 * send them through the byte overloads, and carry the ciphertext as Base64.
 */
using DeepL.Utilities.DI;
using System.Security.Cryptography;
using System.Text;

namespace DeepL.Utilities.Security;

/// <summary>
/// Data Protection API for Windows, only available on Windows.
/// </summary>
internal sealed class WindowsDataProtector : IDataProtector, IContainerInstance
{
    /// <summary>
    /// LocalMachine scope ties the ciphertext to this computer rather than to one user account.
    /// </summary>
    public byte[] Protect(byte[] data) =>
        ProtectedData.Protect(data,
            optionalEntropy: null,
            scope: DataProtectionScope.LocalMachine);

    public byte[] Unprotect(byte[] data) =>
        ProtectedData.Unprotect(data,
            optionalEntropy: null,
            scope: DataProtectionScope.LocalMachine);

    public string Protect(string data)
    {
        var dataBytes = Encoding.UTF8.GetBytes(data);
        return Convert.ToBase64String(Protect(dataBytes));
    }

    public string Unprotect(string data)
    {
        // The input must be Base64, as Protect(string) returns.
        var dataBytes = Convert.FromBase64String(data);
        var data2 = Unprotect(dataBytes);
        return Encoding.UTF8.GetString(data2);
    }
}
