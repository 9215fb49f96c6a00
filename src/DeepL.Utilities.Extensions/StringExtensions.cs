using System.Runtime.InteropServices;
using System.Security;

namespace DeepL.Utilities.Extensions;

public static class StringExtensions
{
    public enum LimitLengthLocation
    {
        /// <summary>Cut at the start: keep the end of the text.</summary>
        Start,

        /// <summary>Cut at the end: keep the start of the text.</summary>
        End,
    }

    private const int DefaultMaxLength = 200;
    private const char Ellipsis = '…';

    /// <summary>Shortens the text to at most <paramref name="maxLength"/> characters, the ellipsis included.</summary>
    public static string LimitLength(this string text, int maxLength = DefaultMaxLength, LimitLengthLocation location = LimitLengthLocation.End)
    {
        if (text.Length <= maxLength)
        {
            return text;
        }

        if (maxLength <= 1)
        {
            return maxLength <= 0 ? string.Empty : Ellipsis.ToString();
        }

        return location == LimitLengthLocation.Start
            ? Ellipsis + text[^(maxLength - 1)..]
            : text[..(maxLength - 1)] + Ellipsis;
    }

    /// <summary>Keeps the text up to and including the first <paramref name="separator"/> and replaces the rest: "jane@example.com" → "jane@****".</summary>
    public static string ShortenAt(this string text, char separator, string replacement)
    {
        var index = text.IndexOf(separator);
        return index < 0 ? text : text[..(index + 1)] + replacement;
    }

    public static SecureString ToSecureString(this string text)
    {
        var secureString = new SecureString();
        foreach (var character in text)
        {
            secureString.AppendChar(character);
        }

        return secureString;
    }

    public static string ToUnsecureString(this SecureString? secureString)
    {
        if (secureString is null || secureString.Length == 0)
        {
            return string.Empty;
        }

        var pointer = IntPtr.Zero;
        try
        {
            pointer = Marshal.SecureStringToGlobalAllocUnicode(secureString);
            return Marshal.PtrToStringUni(pointer) ?? string.Empty;
        }
        finally
        {
            if (pointer != IntPtr.Zero)
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }

    /// <summary>Same input, same permutation of its characters, on every run and machine.</summary>
    public static string DeterministicShuffle(this string text)
    {
        var characters = text.ToCharArray();

        // FNV-1a over the UTF-16 code units seeds a xorshift64 generator; both are fixed here so the result never changes.
        var state = 14695981039346656037UL;
        foreach (var character in characters)
        {
            state = (state ^ character) * 1099511628211UL;
        }

        if (state == 0)
        {
            state = 0x9E3779B97F4A7C15UL;
        }

        for (var i = characters.Length - 1; i > 0; i--)
        {
            state ^= state << 13;
            state ^= state >> 7;
            state ^= state << 17;
            var j = (int)(state % (ulong)(i + 1));
            (characters[i], characters[j]) = (characters[j], characters[i]);
        }

        return new string(characters);
    }

    public static TEnum ToEnum<TEnum>(this string? text, TEnum defaultValue)
        where TEnum : struct, Enum
    {
        return Enum.TryParse<TEnum>(text, ignoreCase: true, out var value) && Enum.IsDefined(value)
            ? value
            : defaultValue;
    }
}
