// Stand-in for ZeroInstall.Model (not served): the URI of a 0install feed, and its "pretty" escaped form
// (safe as a file or registry key name: '/' becomes '#', every other character but ASCII letters, digits,
// '-', '_' and '.' becomes %xx of its UTF-8 bytes).
using System;
using System.Text;

namespace ZeroInstall.Model;

public sealed class FeedUri
{
    private readonly string uriString;

    public FeedUri(string uriString)
    {
        this.uriString = uriString;
    }

    public string PrettyEscape()
    {
        var builder = new StringBuilder();
        Span<byte> bytes = stackalloc byte[4];
        foreach (var rune in uriString.EnumerateRunes())
        {
            if (rune.Value == '/')
                builder.Append('#');
            else if (rune.IsAscii && (char.IsAsciiLetterOrDigit((char)rune.Value) || rune.Value is '-' or '_' or '.'))
                builder.Append((char)rune.Value);
            else
            {
                int count = rune.EncodeToUtf8(bytes);
                for (int i = 0; i < count; i++)
                    builder.Append('%').Append(bytes[i].ToString("x2"));
            }
        }

        return builder.ToString();
    }

    public override string ToString() => uriString;
}
