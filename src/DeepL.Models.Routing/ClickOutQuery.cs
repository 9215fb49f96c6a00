/*
 * Builds the query string for outbound links. It always sets utm_source to windows, then adds
 * campaign, cid and medium only when the caller passes a non-blank value.
 */
using System.Diagnostics.CodeAnalysis;
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

[ExcludeFromCodeCoverage]
public sealed class ClickOutQuery : UrlQuery
{
    public ClickOutQuery(
        string? utmCampaign = null,
        string? utmMedium = null,
        string? cid = null
        )
    {
        // Parameters go in as source, campaign, cid, medium, so the default constructor yields
        // only utm_source=windows.
        AddParameterIfNotNullOrEmpty("utm_source", "windows");
        AddParameterIfNotNullOrEmpty("utm_campaign", utmCampaign);
        AddParameterIfNotNullOrEmpty("cid", cid);
        AddParameterIfNotNullOrEmpty("utm_medium", utmMedium);
    }

    private void AddParameterIfNotNullOrEmpty(
        string key,
        string? nullableValue
        )
    {
        // Whitespace-only values such as " " are skipped as well as null and empty ones.
        if (nullableValue != null && !string.IsNullOrWhiteSpace(nullableValue))
        {
            AddParameter(key, nullableValue);
        }
    }
}
