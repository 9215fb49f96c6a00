/*
 * Replaces sensitive values in text with a fixed placeholder. Redact first blanks out the whole
 * text if it contains a listed keyword. Otherwise it substitutes the app instance ID and the
 * refresh, identity and access tokens, then any caller-supplied strings. Each current value is
 * read through TryGetValue, which records it in a field so that later calls still redact it even
 * when reading fails.
 */
using DeepL.Models.App;
using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Redact;

internal class Redactor : IRedactor
{
    private const string redactedTextReplacement = "<REDACTED>";

    private static readonly string[] redactedWords = ["password", "email", "e-mail"];

    private readonly Lazy<IAppInfo> appInfo;
    private readonly Lazy<ICurrentIdentity> currentIdentity;

    private string lastAccessToken = string.Empty;
    private string lastIdentityToken = string.Empty;
    private string lastInstanceId = string.Empty;
    private string lastRefreshToken = string.Empty;

    public Redactor(Lazy<ICurrentIdentity> currentIdentity, Lazy<IAppInfo> appInfo)
    {
        this.currentIdentity = currentIdentity;
        this.appInfo = appInfo;
    }

    public string Redact(string text, params string[] textsToRedact)
    {
        if (string.IsNullOrEmpty(text))
        {
            return string.Empty;
        }

        // The match is case-insensitive and can fall anywhere in the text, so "Emails sent" also
        // returns only the placeholder.
        if (redactedWords.Any(word => text.ToLowerInvariant().Contains(word.ToLowerInvariant())))
        {
            return redactedTextReplacement;
        }

        // we save the last values of all tokens to guarantee they will always be redacted.
        text = RedactWord(text, lastInstanceId);
        text = RedactWord(text, lastRefreshToken);
        text = RedactWord(text, lastIdentityToken);
        text = RedactWord(text, lastAccessToken);

        // Current values are replaced after the remembered ones; a value that fails to read
        // becomes empty and RedactWord skips it.
        text = RedactWord(text, TryGetValue(() => appInfo.Value.InstanceId.ToString(), ref lastInstanceId));
        text = RedactWord(text, TryGetValue(() => currentIdentity.Value.RefreshToken.Token, ref lastRefreshToken));
        text = RedactWord(text, TryGetValue(() => currentIdentity.Value.RefreshToken.IdentityToken, ref lastIdentityToken));
        // Don't use GetAccessToken() or GetAccessTokenAsync() here due to the risk of infinite recursion
        // when Redact() is called from the auto refresher.
        text = RedactWord(text, TryGetValue(() => currentIdentity.Value.GetAccessTokenWithoutRefresh().Token, ref lastAccessToken));

        // Caller strings are applied in order, each to the result of the previous replacement.
        return textsToRedact.Aggregate(text, RedactWord);
    }

    /// <summary>
    /// On an exception the stored value is left unchanged and an empty string is returned.
    /// </summary>
    private static string TryGetValue(Func<string> f, ref string store)
    {
        try
        {
            var result = f();
            store = result;
            return result;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    private static string RedactWord(string text, string toReplace)
    {
        // Empty values are skipped because string.Replace throws on an empty or null search
        // string.
        return string.IsNullOrEmpty(toReplace) ? text : text.Replace(toReplace, redactedTextReplacement);
    }
}
