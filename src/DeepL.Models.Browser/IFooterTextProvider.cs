/*
 * Supplies the footer text localized for the requested culture.
 */
using System.Globalization;

namespace DeepL.Models.Browser;

internal interface IFooterTextProvider
{
    string GetFooterText(CultureInfo cultureInfo);
}
