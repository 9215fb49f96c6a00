using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.Translator;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Translator.Bridge;

namespace DeepL.ViewModels.Translator.Browser;

// Hands a text taken from another program (shortcut, assistant, Quick Translate) to the Translator tab.
internal sealed class TranslationRequestHandler(ITextTranslatorViewModel textTranslatorViewModel) : ITranslationRequestHandler, IContainerInstance
{
    public Task HandleRequestAsync(ITextTransformationRequest request, TranslateRequestSource source)
    {
        textTranslatorViewModel.Translate(
            new TextTranslatorRequest(request.TextToTransform, request.ProcessInfo.DisplayName, State: null),
            source,
            request);
        return Task.CompletedTask;
    }
}
