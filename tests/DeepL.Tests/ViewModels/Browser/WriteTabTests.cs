using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Write;
using DeepL.ViewModels.MainWindow.Display;
using Xunit;

namespace DeepL.Tests.ViewModels.Browser;

public class WriteTabTests
{
    [Fact]
    public async Task TheRewriteFallbackOpensTheWritePageAndSendsTheRewriteScriptOnceThePageIsReady()
    {
        var tabs = new Tabs(AnonymousUser.AnonymousOffline);

        // Awaiting this completes even though the page is not ready, because the script is held
        // rather than sent.
        await tabs.Write.PerformRewriteInAppAsync(new SelectedText("this are a sentence", "Word"), WriteStyle.Business);

        Assert.Equal([MainWindowPage.Write], tabs.Window.Pages);
        Assert.Empty(tabs.WritePage.Scripts);

        tabs.WriteBridge.OnPageReady();

        // No language was given, so sourceLang goes out empty, and the style is written in lower
        // case.
        Assert.Equal(
            ["""window.appBridge.rewrite({"sourceText":"this are a sentence","sourceLang":"","writeStyle":"business","sourceAppName":"Word","sourceTextFormats":[]});"""],
            tabs.WritePage.Scripts);
    }

    [Fact]
    public void OpenInTranslatorFromTheWritePageReachesTheTranslator()
    {
        var tabs = new Tabs(AnonymousUser.AnonymousOffline);
        tabs.TranslatorBridge.OnPageReady();
        // The page passes a dynamic object, so an ExpandoObject is passed here too.
        var payload = new ExpandoObject(); // as the page passes it to the bound object
        ((IDictionary<string, object?>)payload)["sourceText"] = "The rewritten text";

        tabs.WriteBridge.OpenInTranslator(payload);

        Assert.Equal([MainWindowPage.Translator], tabs.Window.Pages);
        // Unlike a translate request, this sends formattedText as null, the source
        // OpenedInTranslateSent and an empty app name.
        Assert.Equal(
            ["""window.appBridge.translate({"text":"The rewritten text","formattedText":null,"source":"OpenedInTranslateSent","sourceAppName":""});"""],
            tabs.TranslatorPage.Scripts);
    }
}
