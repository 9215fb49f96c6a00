namespace DeepL.Utilities.Http;

// A cookie made by the app itself (e.g. the instance id cookie the browser sends to the web app).
public sealed class NativeCookie : ICookie
{
    public required string Name { get; init; }
    public required string Value { get; init; }
    public string Domain { get; init; } = string.Empty;
    public string Path { get; init; } = string.Empty;
    public DateTime? Expires { get; init; }
    public bool HttpOnly { get; init; }
    public bool Secure { get; init; }
    public SameSiteMode SameSite { get; init; }
}
