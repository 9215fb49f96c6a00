/*
 * Parses an absolute URL into its path, query and fragment, and FullPathWithQuery puts them back
 * together. A Url never changes. AppendSubPath and AppendQuery build a new one through the private
 * constructor, which copies Host and UseExplicitCertificates from the source. The stored path
 * holds the scheme, authority and path. The query and fragment are kept without their leading '?'
 * and '#'.
 */
namespace DeepL.Utilities.Url;

/// <inheritdoc cref="IUrl"/>
public sealed class Url : IUrl
{
    private readonly string path;
    private readonly string query;
    private readonly string? fragment;

    /// <summary>Parses an absolute URL; throws <see cref="UriFormatException"/> if <paramref name="url"/> isn't one.</summary>
    public Url(string url, bool useExplicitCertificates = false)
    {
        var uri = new Uri(url, UriKind.Absolute);
        path = uri.GetLeftPart(UriPartial.Path);
        query = uri.Query.TrimStart('?');
        // A fragment that is only '#' has length 1, so it is stored as null and is not written
        // back.
        fragment = uri.Fragment.Length > 1 ? uri.Fragment[1..] : null;
        Host = uri.Host;
        UseExplicitCertificates = useExplicitCertificates;
    }

    private Url(Url source, string path, string query, string? fragment)
    {
        this.path = path;
        this.query = query;
        this.fragment = fragment;
        Host = source.Host;
        UseExplicitCertificates = source.UseExplicitCertificates;
    }

    public string Host { get; }

    public bool UseExplicitCertificates { get; }

    public string FullPathWithQuery =>
        path
        + (query.Length > 0 ? "?" + query : string.Empty)
        + (fragment is not null ? "#" + fragment : string.Empty);

    public IUrl AppendSubPath(string subPath, string? fragment = null)
    {
        var segment = subPath.Trim('/');
        var newPath = segment.Length == 0 ? path : path.TrimEnd('/') + "/" + segment;
        return new Url(this, newPath, query, fragment ?? this.fragment);
    }

    public IUrl AppendQuery(UrlQuery query)
    {
        var appended = query.ToString();
        // An empty query returns this same instance, so no stray '&' is added.
        if (appended.Length == 0)
        {
            return this;
        }

        return new Url(this, path, this.query.Length > 0 ? this.query + "&" + appended : appended, fragment);
    }

    public override string ToString() => FullPathWithQuery;
}
