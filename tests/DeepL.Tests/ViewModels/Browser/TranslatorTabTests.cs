using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Translator;
using DeepL.Models.Browser;
using DeepL.Persistence.Option.Handling;
using DeepL.Tests.ViewModels.Clipboard;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Bridge;
using Xunit;

namespace DeepL.Tests.ViewModels.Browser;

public class TranslatorTabTests
{
    [Fact]
    public void ATranslateRequestReachesThePageWithItsTextAndLanguagesAndThePagesTranslationComesBack()
    {
        var tabs = new Tabs(AnonymousUser.AnonymousOffline);
        // Without this call the translate script is held back, as the next test shows.
        tabs.TranslatorBridge.OnPageReady(); // the page calls the bound object once it is ready
        string? translation = null;
        tabs.TranslatorBridge.ObserveTargetTextChanges.Subscribe(text => translation = text);

        tabs.Translator.Translate(
            new TextTranslatorRequest("Hello world", "Notepad", new TranslatorState(CultureInfos.English, CultureInfos.German, "Hello world")),
            TranslateRequestSource.Shortcut,
            new SelectedText("Hello world", "Notepad"));

        Assert.Equal([MainWindowPage.Translator], tabs.Window.Pages);
        // The state is applied before the translate call, and the assertion fixes that order.
        Assert.Equal(
            [
                """window.appBridge.applyTranslatorState({"sourceLang":"en","targetLang":"de","sourceText":"Hello world"});""",
                """window.appBridge.translate({"text":"Hello world","formattedText":{},"source":"Shortcut","sourceAppName":"Notepad"});"""
            ],
            tabs.TranslatorPage.Scripts);
        // The flag stays set until the page returns a translation.
        Assert.True(tabs.TranslatorBridge.IsTranslating);

        // This clears IsTranslating and pushes the text to ObserveTargetTextChanges.
        tabs.TranslatorBridge.OnTranslationReady("Hallo Welt");

        Assert.Equal("Hallo Welt", translation);
        Assert.False(tabs.TranslatorBridge.IsTranslating);
    }

    [Fact]
    public void ATextFromAnotherProgramWaitsForThePageToBeReady()
    {
        var tabs = new Tabs(AnonymousUser.AnonymousOffline);

        // This call is not awaited. The switch to the Translator page has already been recorded,
        // while the script waits for OnPageReady.
        tabs.TranslationRequests.HandleRequestAsync(new SelectedText("Guten Morgen", "Mail"), TranslateRequestSource.QuickTranslate);

        Assert.Equal([MainWindowPage.Translator], tabs.Window.Pages);
        Assert.Empty(tabs.TranslatorPage.Scripts);

        tabs.TranslatorBridge.OnPageReady();

        Assert.Equal(
            ["""window.appBridge.translate({"text":"Guten Morgen","formattedText":{},"source":"QuickTranslate","sourceAppName":"Mail"});"""],
            tabs.TranslatorPage.Scripts);
    }

    [Fact]
    public void AUserWhoStopsAtTheInactiveSubscriptionWarningGetsNoTranslation()
    {
        var tabs = new Tabs(AnonymousUser.AnonymousOffline);
        // Cancel is the user's answer at the warning. The Translator page still opens, but no
        // script is sent.
        tabs.App.SubscriptionCheck = InactiveSubscriptionCheckResult.Cancel;
        tabs.TranslatorBridge.OnPageReady();

        tabs.TranslationRequests.HandleRequestAsync(new SelectedText("Hello", "Notepad"), TranslateRequestSource.QuickTranslate);

        Assert.Equal([MainWindowPage.Translator], tabs.Window.Pages);
        Assert.Empty(tabs.TranslatorPage.Scripts);
    }

    [Fact]
    public async Task ThePagesStateIsKeptOverARestartAndGivenBackOnce()
    {
        // A real settings folder, so the second Tabs reads what the first one wrote, as after a
        // restart.
        var folder = Directory.CreateTempSubdirectory("translator-store-").FullName;
        try
        {
            TextTranslatorStore Store() => new(new TextTranslatorConfigurationHandling(OptionsRepositories.Open(folder)));
            var before = new Tabs(AnonymousUser.AnonymousOffline, translatorStore: Store());
            var pageState = new ExpandoObject();
            foreach (var (name, value) in new[] { ("srcLang", "en"), ("srcText", "Hello"), ("targetLang", "de"), ("targetText", "Hallo") })
                ((IDictionary<string, object?>)pageState)[name] = value;
            // Answers is keyed by the page function name and holds what the page returns when the
            // bridge queries that function.
            before.TranslatorPage.Answers["getTranslatorState"] = pageState;

            await before.TranslatorBridge.SaveStateFromTranslatorAsync(); // before restarting, e.g. as administrator

            // A new store over the same folder, so only the file carries the state across.
            var after = new Tabs(AnonymousUser.AnonymousOffline, translatorStore: Store());
            after.TranslatorBridge.BrowserInitialized("{}"); // the page's init script reports back
            // Assert.Single below requires exactly one setTranslatorState script, so the reload
            // must not restore the state a second time.
            after.TranslatorBridge.BrowserInitialized("{}"); // a reload

            var restored = Assert.Single(after.TranslatorPage.Scripts, script => script.Contains(".setTranslatorState("));
            Assert.Contains("\"srcLang\":\"en\",\"srcText\":\"Hello\",\"targetLang\":\"de\",\"targetText\":\"Hallo\"", restored);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    // The page's init report comes before the browser sets the page loaded (AbstractDeepLBrowser.OnJavaScriptInitReady
    // schedules it); the user's history choice and glossary reach the page once it is.
    [Fact]
    public void TheHistoryChoiceAndGlossaryReachThePageOnceItIsReady()
    {
        var folder = Directory.CreateTempSubdirectory("translator-store-").FullName;
        try
        {
            var tabs = new Tabs(AnonymousUser.AnonymousOffline,
                translatorStore: new TextTranslatorStore(new TextTranslatorConfigurationHandling(OptionsRepositories.Open(folder))));
            var glossary = Guid.NewGuid();
            ((FakeAccountPreferences)tabs.TranslatorBridge.AccountPreferencesHandling).ActiveGlossaryId = glossary;
            // The page is not loaded yet when its init report arrives, so scripts sent now must be
            // held until it is.
            tabs.TranslatorPage.IsScriptExecutable = false;

            tabs.TranslatorBridge.BrowserInitialized("{}");
            tabs.TranslatorPage.IsScriptExecutable = true;

            // The scripts arrive from another thread, so the test polls with a 5 second limit and
            // expects exactly two.
            Assert.True(SpinWait.SpinUntil(() => tabs.TranslatorPage.Scripts.Count == 2, TimeSpan.FromSeconds(5)));
            Assert.Equal(["window.appBridge.isHistoryActivatedChanged(false);", $"window.appBridge.setGlossary(\"{glossary}\");"],
                tabs.TranslatorPage.Scripts);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public async Task ThePagesInsertRequestPastesTheTranslationIntoTheProgramTheTextCameFrom()
    {
        // A real clipboard and paster, with the fake desktop underneath.
        var desktop = new FakeDesktop();
        var clipboard = new ClipboardReaderWriter(desktop, desktop, NullLogger.Instance);
        var paster = new TextPaster(clipboard, clipboard, desktop,
            new TextPostProcessor(new QuietApp(AnonymousUser.AnonymousOffline), new Footer()), NullLogger.Instance);
        var tabs = new Tabs(AnonymousUser.AnonymousOffline, paster);
        tabs.TranslatorBridge.OnPageReady();
        var selection = new SelectedText("Hello world", "Notepad");
        // Awaited, so the source window of the selection is known before the page asks to insert.
        await tabs.TranslationRequests.HandleRequestAsync(selection, TranslateRequestSource.QuickTranslate);

        tabs.TranslatorBridge.InsertTranslation("""{"translatedText":"Hallo Welt","targetLang":"de","trigger":"click"}""");

        // Insertion runs asynchronously. The main window hides first, then focus returns to the
        // source window and the text is pasted.
        Assert.True(SpinWait.SpinUntil(() => tabs.Window.Hidden, TimeSpan.FromSeconds(5)));
        Assert.Equal(selection.ActiveWindowHandle, desktop.ForegroundWindow);
        Assert.Equal(["Hallo Welt"], desktop.Pasted);
    }

    // FooterTextProvider reads resources through a ResourceManager, which cannot load here (see the clipboard tests).
    private sealed class Footer : IFooterTextProvider
    {
        /// <summary>
        /// Any fixed text will do, because this test checks only what was pasted before it.
        /// </summary>
        public string GetFooterText(CultureInfo cultureInfo) => "Translated with the free version";
    }
}
