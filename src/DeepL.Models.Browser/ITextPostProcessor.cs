/*
 * Turns transformed text into the final string to paste or copy.
 */
using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Browser;

public interface ITextPostProcessor
{
    string ProcessText(TransformedTextInfo translatedTextInfo, string sourceProcessName, UserProduct usedProduct);
}
