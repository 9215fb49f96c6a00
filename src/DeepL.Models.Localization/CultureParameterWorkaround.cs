using System.Globalization;
using DeepL.Utilities.DI;

namespace DeepL.Models.Localization;

/// <summary>
/// The web app's locales are language codes ("de", "ja", "zh"), except Portuguese and Traditional Chinese, which keep
/// their variant ("pt-BR", "pt-PT", "zh-Hant"); the invariant culture (no UI language chosen) is "en".
/// </summary>
internal sealed class CultureParameterWorkaround : ICultureParameterWorkaround, ITransient
{
    public string GetCultureParameter(CultureInfo cultureInfo)
    {
        if (string.IsNullOrEmpty(cultureInfo.Name))
        {
            return "en";
        }

        if (cultureInfo.TwoLetterISOLanguageName == "pt" && !cultureInfo.IsNeutralCulture)
        {
            return cultureInfo.Name.Equals("pt-BR", StringComparison.OrdinalIgnoreCase) ? "pt-BR" : "pt-PT";
        }

        if (cultureInfo.TwoLetterISOLanguageName == "zh" && IsTraditionalChinese(cultureInfo))
        {
            return "zh-Hant";
        }

        return cultureInfo.TwoLetterISOLanguageName;
    }

    private static bool IsTraditionalChinese(CultureInfo cultureInfo)
    {
        for (var culture = cultureInfo; !string.IsNullOrEmpty(culture.Name); culture = culture.Parent)
        {
            if (culture.Name.Equals("zh-Hant", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }
}
