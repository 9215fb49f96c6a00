using System.Security.Cryptography;

namespace DeepL.Utilities.Extensions;

public static class GuidExtensions
{
    /// <summary>Lower-case hex SHA-256 of the user id's "D" string form: stable, and the id cannot be read back.</summary>
    public static string GetHashedUserId(this Guid userId)
        => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(userId.ToString("D"))));
}
