/*
 * Looks up the free-version footer string in the Texts resources for a given culture, returning an
 * empty string when no entry exists or the lookup throws.
 */
using System.Globalization;
using System.Resources;
using DeepL.NativeApps.Windows.Texts;

namespace DeepL.Models.Browser;

internal class FooterTextProvider : IFooterTextProvider
{
    private static readonly string footerResourceName = "free_version_footer_text";
    private readonly ResourceManager resourceManager = new(typeof(Texts).FullName!, typeof(Texts).Assembly);

    public string GetFooterText(CultureInfo cultureInfo)
    {
        try
        {
            return resourceManager.GetString(footerResourceName, cultureInfo) ?? string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }
}
