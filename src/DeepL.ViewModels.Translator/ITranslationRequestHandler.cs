/*
 * Takes a text transformation request together with its request source, and hands it over for
 * asynchronous handling.
 */
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.ViewModels.Translator.Bridge;

namespace DeepL.ViewModels.Translator;

public interface ITranslationRequestHandler
{
    Task HandleRequestAsync(ITextTransformationRequest request, TranslateRequestSource source);
}
