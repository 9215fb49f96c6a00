namespace DeepL.Utilities.Extensions.UriStringExtensions;

public static class UriStringExtensions
{
    /// <summary>
    /// Puts "user:password" credentials into the user-info part of an absolute URI string:
    /// ("https://host/path", "user:secret") → "https://user:secret@host/path".
    /// </summary>
    public static string CreateAuthenticatedUriString(this string uriString, string credentials)
    {
        var schemeEnd = uriString.IndexOf("://", StringComparison.Ordinal);
        if (schemeEnd < 0 || string.IsNullOrWhiteSpace(credentials))
        {
            return uriString;
        }

        var separator = credentials.IndexOf(':');
        var userInfo = separator < 0
            ? Uri.EscapeDataString(credentials.Trim())
            : $"{Uri.EscapeDataString(credentials[..separator].Trim())}:{Uri.EscapeDataString(credentials[(separator + 1)..].Trim())}";

        var authorityStart = schemeEnd + 3;
        return $"{uriString[..authorityStart]}{userInfo}@{uriString[authorityStart..]}";
    }
}
