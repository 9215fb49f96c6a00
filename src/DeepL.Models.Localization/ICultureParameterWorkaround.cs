using System.Globalization;

namespace DeepL.Models.Localization;

public interface ICultureParameterWorkaround
{
    /// <summary>The locale path segment of the web app's URLs for a UI culture (e.g. "de", "pt-BR").</summary>
    string GetCultureParameter(CultureInfo cultureInfo);
}
