namespace DeepL.Utilities.Url;

/// <summary>Query parameters to append to an <see cref="IUrl"/>; subclasses add theirs in the constructor.</summary>
public abstract class UrlQuery
{
    private readonly List<KeyValuePair<string, string>> parameters = new();

    protected void AddParameter(string name, string value) => parameters.Add(new KeyValuePair<string, string>(name, value));

    /// <summary>The parameters as "name=value&amp;...", each part escaped.</summary>
    public override string ToString() =>
        string.Join("&", parameters.Select(p => $"{Uri.EscapeDataString(p.Key)}={Uri.EscapeDataString(p.Value)}"));
}
