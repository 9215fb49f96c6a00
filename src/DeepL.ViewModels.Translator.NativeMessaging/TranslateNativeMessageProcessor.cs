using DeepL.Models.NativeMessaging;
using DeepL.Models.Translator;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Translator.Bridge;

namespace DeepL.ViewModels.Translator.NativeMessaging;

// The browser extension's "translate" message, {"type": "translate", "text": ...}: the text is translated in the
// main window's Translator page. There is no source window to paste the translation back into.
internal sealed class TranslateNativeMessageProcessor : INativeMessageProcessor
{
    private readonly ILogger logger;
    private readonly ITextTranslatorViewModel textTranslatorViewModel;

    public string MessageType => "translate";

    public TranslateNativeMessageProcessor(ILogger logger, ITextTranslatorViewModel textTranslatorViewModel)
    {
        this.logger = logger;
        this.textTranslatorViewModel = textTranslatorViewModel;
    }

    public void Process(NativeMessage message)
    {
        var text = message.Content.Value<string>("text") ?? string.Empty;
        logger.Info("Translation requested by the browser extension (id: {ConnectionId}, text length = {Length})", message.ConnectionId, text.Length);
        textTranslatorViewModel.Translate(new TextTranslatorRequest(text, message.Browser, null), TranslateRequestSource.BrowserExtension, null);
    }
}
