/*
 * Store, Load and Delete all take one lock, so within this object no entry or master-key access
 * overlaps another. Each entry file holds the nonce, then the tag, then the ciphertext. The master
 * key is created on first use, and both it and the plaintext are cleared from memory after each
 * Store or Load. Load returns null both for a missing entry and for any failure, while Store and
 * Delete let their exceptions through.
 */
using System.Security;
using System.Security.Cryptography;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Models.Cryptography;

// Secrets (proxy password, tokens) of the current OS user, one file per key in the user's local app data.
// Each secret is AES-256-GCM encrypted with a per-user master key (the key name is the associated data).
// The master key file is protected with DPAPI on Windows; elsewhere it is readable by the owner only (0600).
internal sealed class PasswordStorage : IPasswordStorage, IContainerInstance
{
    private const string MasterKeyFileName = "storage.key";

    private readonly ILogger logger;
    private readonly string directory;
    /// <summary>
    /// Also guards master-key creation: without it, two first Store calls could each create a
    /// different key, leaving one entry undecryptable.
    /// </summary>
    private readonly object ioLock = new();

    public PasswordStorage(ILogger logger)
        : this(logger, Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify),
            "DeepL_SE", "Credentials"))
    {
    }

    /// <summary>
    /// Lets the directory be chosen; the public constructor uses DeepL_SE\Credentials under
    /// LocalApplicationData, and DoNotVerify returns that path even if the folder does not exist
    /// yet.
    /// </summary>
    internal PasswordStorage(ILogger logger, string directory)
    {
        this.logger = logger;
        this.directory = directory;
    }

    public void Store(string key, SecureString password)
    {
        lock (ioLock)
        {
            var masterKey = GetOrCreateMasterKey();
            // The ciphertext is as long as the UTF-8 bytes because GCM adds no padding. A 5-byte
            // password gives 12 + 16 + 5 = 33 bytes on disk.
            var plaintext = Encoding.UTF8.GetBytes(password.ToUnsecureString());
            var nonce = RandomNumberGenerator.GetBytes(AesGcm.NonceByteSizes.MaxSize);
            var tag = new byte[AesGcm.TagByteSizes.MaxSize];
            var ciphertext = new byte[plaintext.Length];
            using (var aes = new AesGcm(masterKey, tag.Length))
            {
                // Using the key name as associated data binds each ciphertext to its entry, so the
                // bytes of one entry saved under another key's file fail to decrypt.
                aes.Encrypt(nonce, plaintext, ciphertext, tag, Encoding.UTF8.GetBytes(key));
            }

            CryptographicOperations.ZeroMemory(plaintext);
            CryptographicOperations.ZeroMemory(masterKey);
            // The collection expression joins the three parts into one new array; an existing
            // entry file is overwritten.
            WriteOwnerOnly(GetEntryFile(key), [..nonce, ..tag, ..ciphertext]);
        }
    }

    public SecureString? Load(string key)
    {
        lock (ioLock)
        {
            var file = GetEntryFile(key);
            // A missing entry is not an error, and it returns null without reading or creating the
            // master key.
            if (!File.Exists(file))
            {
                return null;
            }

            try
            {
                var masterKey = GetOrCreateMasterKey();
                var content = File.ReadAllBytes(file);
                var nonceSize = AesGcm.NonceByteSizes.MaxSize;
                var tagSize = AesGcm.TagByteSizes.MaxSize;
                // Example: a 33-byte file yields a 5-byte plaintext. A file shorter than 28 bytes
                // makes this length negative, which throws and ends in the catch as null.
                var plaintext = new byte[content.Length - nonceSize - tagSize];
                using (var aes = new AesGcm(masterKey, tagSize))
                {
                    // The slices follow Store's layout: nonce at 0–11, tag at 12–27, ciphertext
                    // from 28. Decrypt throws on a wrong key, tag or associated data.
                    aes.Decrypt(content.AsSpan(0, nonceSize), content.AsSpan(nonceSize + tagSize), content.AsSpan(nonceSize, tagSize),
                        plaintext, Encoding.UTF8.GetBytes(key));
                }

                CryptographicOperations.ZeroMemory(masterKey);
                var password = Encoding.UTF8.GetString(plaintext).ToSecureString();
                CryptographicOperations.ZeroMemory(plaintext);
                return password;
            }
            catch (Exception e)
            {
                // An unreadable file, a wrong master key or altered bytes all end here and look to
                // callers like a missing password.
                logger.Warning("Could not load stored password: {Exception}", e);
                return null;
            }
        }
    }

    public void Delete(string key)
    {
        lock (ioLock)
        {
            // Removes only the entry file; the master key stays for the other entries.
            File.Delete(GetEntryFile(key));
        }
    }

    // The key name may be secret-ish too: the file is named by its hash.
    private string GetEntryFile(string key)
        => Path.Combine(directory, Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(key))) + ".bin");

    /// <summary>
    /// On the first call the new key is written before it is returned, so later calls read the same
    /// key back. On Windows the file holds the DPAPI-protected form, and each read unprotects it
    /// into a new array that the caller may clear.
    /// </summary>
    private byte[] GetOrCreateMasterKey()
    {
        var file = Path.Combine(directory, MasterKeyFileName);
        if (File.Exists(file))
        {
            var stored = File.ReadAllBytes(file);
            return OperatingSystem.IsWindows() ? WindowsDataProtection.Unprotect(stored) : stored;
        }

        var masterKey = RandomNumberGenerator.GetBytes(32);
        WriteOwnerOnly(file, OperatingSystem.IsWindows() ? WindowsDataProtection.Protect(masterKey) : masterKey);
        return masterKey;
    }

    /// <summary>
    /// On Windows no permissions are set here, because the master key is protected by DPAPI
    /// instead. Elsewhere the directory is created with mode 0700.
    /// </summary>
    private void WriteOwnerOnly(string file, byte[] content)
    {
        if (OperatingSystem.IsWindows())
        {
            Directory.CreateDirectory(directory);
            File.WriteAllBytes(file, content);
            return;
        }

        // UnixCreateMode 0600 applies when the file is newly created by this open.
        Directory.CreateDirectory(directory, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        using var stream = new FileStream(file, new FileStreamOptions
        {
            Mode = FileMode.Create,
            Access = FileAccess.Write,
            UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite,
        });
        stream.Write(content);
    }
}
