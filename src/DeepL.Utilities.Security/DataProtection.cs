/*
 * Declares reversible protection for byte arrays and strings, as matching Protect/Unprotect pairs.
 */
namespace DeepL.Utilities.Security;

public interface IDataProtector
{
    byte[] Protect(byte[] data);
    byte[] Unprotect(byte[] data);
    string Protect(string data);
    string Unprotect(string data);
}
