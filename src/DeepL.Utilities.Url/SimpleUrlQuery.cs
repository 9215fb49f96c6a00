namespace DeepL.Utilities.Url;

/// <summary>A query of one parameter.</summary>
public sealed class SimpleUrlQuery : UrlQuery
{
    public SimpleUrlQuery(string name, string value)
    {
        AddParameter(name, value);
    }
}
