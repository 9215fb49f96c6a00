namespace DeepL.Utilities.Http;

// The SameSite attribute of an ICookie; Unspecified leaves it to the browser.
public enum SameSiteMode
{
    Unspecified,
    None,
    Lax,
    Strict
}
