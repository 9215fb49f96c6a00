/*
 * Wraps the RSA instance holding the public key that HybridCryptographyAesGcm encrypts with.
 */
using System.Security.Cryptography;

namespace DeepL.Models.Cryptography;

internal sealed class RsaCryptographyKey(RSA publicKey) : ICryptographyKey
{
    public RSA PublicKey { get; } = publicKey;
}
