namespace DeepL.Utilities.Url;

/// <summary>Passes the configured single-sign-on domain ("login.sso.domain") to the authorization endpoint.</summary>
public sealed class SsoDomainUrlQuery : UrlQuery
{
    // Parameter name is not in the first commit; "sso_domain" is assumed.
    private const string ssoDomainParameterName = "sso_domain";

    public SsoDomainUrlQuery(string ssoDomain)
    {
        AddParameter(ssoDomainParameterName, ssoDomain);
    }
}
