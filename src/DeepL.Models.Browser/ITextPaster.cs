/*
 * Delivers transformed text either by pasting it into the source window and reporting success, or
 * by only placing it on the clipboard.
 */
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;

namespace DeepL.Models.Browser;

public interface ITextPaster
{
    Task<bool> PasteAsync(TransformedTextInfo transformedTextInfo,
        ITextTransformationRequest transformationRequest, UserProduct usedProduct);

    Task WriteToClipboardAsync(TransformedTextInfo transformedTextInfo,
        ITextTransformationRequest transformationRequest, UserProduct usedProduct);
}
