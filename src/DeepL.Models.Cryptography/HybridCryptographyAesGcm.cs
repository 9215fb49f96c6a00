using System.Security.Cryptography;
using DeepL.Utilities.DI;

namespace DeepL.Models.Cryptography;

// Hybrid encryption for files sent to the vendor (log export): the file is encrypted with a fresh AES-256-GCM key,
// and that key with the vendor's RSA public key (OAEP-SHA256).
// Output: "DLHE" | version 1 | int32 length of the wrapped key | wrapped key | 12-byte nonce | 16-byte tag | ciphertext.
internal sealed class HybridCryptographyAesGcm : ICryptography, IContainerInstance
{
    public const string EncryptedFileExtension = ".encrypted";

    private static readonly byte[] magic = "DLHE"u8.ToArray();
    private const byte FormatVersion = 1;

    // The key file is PEM ("-----BEGIN PUBLIC KEY-----" or "-----BEGIN RSA PUBLIC KEY-----").
    public ICryptographyKey LoadKey(string publicKeyFile)
    {
        var rsa = RSA.Create();
        rsa.ImportFromPem(File.ReadAllText(publicKeyFile));
        return new RsaCryptographyKey(rsa);
    }

    public string EncryptFile(string file, ICryptographyKey key)
    {
        var publicKey = ((RsaCryptographyKey)key).PublicKey;

        // Log files are still being written by the logger: read them shared.
        byte[] plaintext;
        using (var input = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
        using (var buffer = new MemoryStream())
        {
            input.CopyTo(buffer);
            plaintext = buffer.ToArray();
        }

        var aesKey = RandomNumberGenerator.GetBytes(32);
        var nonce = RandomNumberGenerator.GetBytes(AesGcm.NonceByteSizes.MaxSize);
        var tag = new byte[AesGcm.TagByteSizes.MaxSize];
        var ciphertext = new byte[plaintext.Length];
        using (var aes = new AesGcm(aesKey, tag.Length))
        {
            aes.Encrypt(nonce, plaintext, ciphertext, tag);
        }

        var wrappedKey = publicKey.Encrypt(aesKey, RSAEncryptionPadding.OaepSHA256);
        CryptographicOperations.ZeroMemory(aesKey);

        var encryptedFile = file + EncryptedFileExtension;
        using (var output = new FileStream(encryptedFile, FileMode.Create, FileAccess.Write, FileShare.None))
        using (var writer = new BinaryWriter(output))
        {
            writer.Write(magic);
            writer.Write(FormatVersion);
            writer.Write(wrappedKey.Length);
            writer.Write(wrappedKey);
            writer.Write(nonce);
            writer.Write(tag);
            writer.Write(ciphertext);
        }

        return encryptedFile;
    }
}
