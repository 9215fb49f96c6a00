/*
 * Declares how translate and write request bodies are built, either from a translation request or
 * from text, a culture and a style.
 */
using System.Globalization;
using DeepL.Models.Tooling.Features;
using DeepL.Models.Write;
using DeepL.Rpc.Ita.OneShot.Dto;

namespace DeepL.Rpc.Ita.OneShot;

internal interface IInteractiveTextClientRequestFactory
{
    TranslateRequestDto CreateTranslateRequest(TextTranslationRequest translationRequest);
    /// <summary>
    /// Callers that leave out the style get WriteStyle.Wording.
    /// </summary>
    WriteRequestDto CreateWriteRequest(string text, CultureInfo language, WriteStyle writeStyle = WriteStyle.Wording);
}
