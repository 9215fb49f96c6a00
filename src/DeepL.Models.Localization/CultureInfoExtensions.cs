using System.Globalization;

namespace DeepL.Models.Localization;

/// <summary>
/// A null culture never matches. zh-Hans and zh-Hant count as similar because both are "zh".
/// </summary>
public static class CultureInfoExtensions
{
    /// <summary>Same language, region or script ignored (en-US ~ en-GB ~ en).</summary>
    public static bool IsSimilarTo(this CultureInfo cultureInfo, CultureInfo? other)
        => other is not null
           && string.Equals(cultureInfo.TwoLetterISOLanguageName, other.TwoLetterISOLanguageName, StringComparison.OrdinalIgnoreCase);
}
