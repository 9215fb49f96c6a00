namespace DeepL.Models.Cryptography;

public interface ICryptography
{
    /// <summary>
    /// Takes the path of a public key file.
    /// </summary>
    ICryptographyKey LoadKey(string publicKeyFile);

    // Writes an encrypted copy of the file beside it and returns that copy's path.
    string EncryptFile(string file, ICryptographyKey key);
}
