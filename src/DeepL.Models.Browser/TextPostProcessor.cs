/*
 * Post-processes transformed text by possibly appending a localized free-version footer. The
 * footer is added only when the user lacks pro access for the used product and the text is long:
 * over 400 characters from any app, or over 150 when the source process is one of the listed mail
 * programs. A blank footer text adds nothing.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using DeepL.Models.Browser;
using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Browser;

internal class TextPostProcessor : ITextPostProcessor
{
    private static readonly string microsoftOutlookProcessName = "outlook";
    /// <summary>
    /// Matched against the process name lowercased with the invariant culture, so entries must be
    /// lowercase.
    /// </summary>
    private static readonly HashSet<string> mailProgramProcessNames =
    [
        microsoftOutlookProcessName,
        "mailbird",
        "mailclient",
        "thunderbird"
    ];

    private static readonly int freeVersionCounterThreshold = 400;
    private static readonly int freeVersionCounterMailThreshold = 150;

    private readonly IFooterTextProvider footerTextProvider;
    private readonly ICurrentUserFeatures currentUserFeatures;

    public TextPostProcessor(ICurrentUserFeatures currentUserFeatures, IFooterTextProvider footerTextProvider)
    {
        this.currentUserFeatures = currentUserFeatures;
        this.footerTextProvider = footerTextProvider;
    }

    public string ProcessText(TransformedTextInfo translatedTextInfo, string sourceProcessName, UserProduct usedProduct)
    {
        StringBuilder stringBuilder = new StringBuilder(translatedTextInfo.Text);

        AddFreeVersionFooter(stringBuilder, translatedTextInfo, sourceProcessName, usedProduct);

        return stringBuilder.ToString();
    }

    void AddFreeVersionFooter(StringBuilder stringBuilder, TransformedTextInfo translatedTextInfo,
        string sourceProcessName, UserProduct usedProduct)
    {
        if (ShouldAddFreeVersionFooter(translatedTextInfo.Text, sourceProcessName, usedProduct))
        {
            string footerText = footerTextProvider.GetFooterText(translatedTextInfo.TextLanguage);
            if (!string.IsNullOrWhiteSpace(footerText))
            {
                // With footer F the result is the text, a line break, a line "*** F ***" and a
                // blank line, so the footer sits on its own line after the text.
                stringBuilder
                    .AppendLine()
                    .AppendLine($"*** {footerText} ***")
                    .AppendLine();
            }
        }
    }

    private bool ShouldAddFreeVersionFooter(string text, string sourceProcessName, UserProduct usedProduct)
    {
        // Example: a 200-character text from a listed mail program gets the footer (200 > 150),
        // while the same text from another app does not (200 ≤ 400).
        return !currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(usedProduct) &&
               (text.Length > freeVersionCounterThreshold || (mailProgramProcessNames.Contains(sourceProcessName.ToLower(CultureInfo.InvariantCulture))
                   && text.Length > freeVersionCounterMailThreshold));
    }
}
