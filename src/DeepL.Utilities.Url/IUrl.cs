namespace DeepL.Utilities.Url;

/// <summary>Immutable absolute URL: every Append* returns a new URL and leaves this one as it is.</summary>
public interface IUrl
{
    /// <summary>Host name (e.g. "www.translator.example").</summary>
    string Host { get; }

    /// <summary>Whether calls to this URL (gRPC channels) use the explicitly configured certificates.</summary>
    bool UseExplicitCertificates { get; }

    /// <summary>Scheme, host, path, query and fragment as one string.</summary>
    string FullPathWithQuery { get; }

    /// <summary>Appends a path segment, joined with exactly one '/'; an empty segment leaves the path unchanged. A fragment, if given, replaces the current one.</summary>
    IUrl AppendSubPath(string subPath, string? fragment = null);

    /// <summary>Appends the query's parameters after the existing ones.</summary>
    IUrl AppendQuery(UrlQuery query);
}
