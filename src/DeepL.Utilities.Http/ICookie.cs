namespace DeepL.Utilities.Http;

// A cookie the app sets in its embedded browser (IDeepLBrowser.SetCookie).
public interface ICookie
{
    string Name { get; }
    string Value { get; }
    string Domain { get; }
    string Path { get; }
    DateTime? Expires { get; }
    bool HttpOnly { get; }
    bool Secure { get; }
    SameSiteMode SameSite { get; }
}
