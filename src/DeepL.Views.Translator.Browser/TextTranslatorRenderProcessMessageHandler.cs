using CefSharp;
using DeepL.Utilities.Logging;

namespace DeepL.Views.Translator.Browser;

// Logs the errors the translator page's scripts do not catch.
internal sealed class TextTranslatorRenderProcessMessageHandler(ILogger logger) : IRenderProcessMessageHandler
{
    public void OnUncaughtException(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, JavascriptException exception) =>
        logger.Warning("Uncaught JavaScript exception in the translator page: {Message}", exception.Message);
}
