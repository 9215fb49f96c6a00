using System;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.ContextualPopup;
using DeepL.Models.Messages;
using DeepL.Models.Write;
using DeepL.Utilities.Native.ActiveWindow;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Write.Bridge;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.TranslationHistory;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Localization;
using DeepL.Tests.ViewModels.MiniDeepL;
using DeepL.Views.Clipboard;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.Clipboard;

public class ShortcutTests
{
    // TranslatorShortcutObserver as the container makes it; the classes of other areas not in the build yet
    // (translation request handler, text translator, main window, popup, history tab) are recorders.
    private static TranslatorShortcutObserver CreateTranslatorShortcutObserver(ShortcutApp app, ITranslationRequestHandler requestHandler,
        IDisplayContextualPopup? popup = null, ITextTranslatorViewModel? translator = null) =>
        new(new CurrentTextsViewModel(), app.TranslatorShortcutListener, shortcutText => new TextTransformationRequest(shortcutText),
            app.Blacklist, new OidcBusyIndicator(), CallRecorder.Create<ITranslationHistoryViewModel>(),
            translator ?? CallRecorder.Create<ITextTranslatorViewModel>(), CallRecorder.Create<IDisplayMainWindow>(), app.Events, requestHandler,
            popup ?? CallRecorder.Create<IDisplayContextualPopup>(), app.FreeUser, CallRecorder.Create<IMainWindowActivationObserver>(), app.Instance,
            app.Logger, app.B2BUsage, app.ShortcutPreferences, new HiddenMenuAvailable(new TempAppSpecificPaths(Environment.CurrentDirectory)),
            new NoDeveloperOptions(), new CurrentAssistantLocation(), new TranslatorShortcutUsageSpecification(app.FreeUser, app.Logger),
            CallRecorder.Create<IFeatureUsageHistory>());

    [Fact]
    public async Task TranslateShortcutSendsTheTextSelectedInAnotherProgramToTheMainWindowTranslator()
    {
        using var app = new ShortcutApp();
        app.Instance.UseMiniDeepLOnShortcut = false; // preference: the shortcut opens the app
        var requestHandler = CallRecorder.Create<ITranslationRequestHandler>();
        using var observer = CreateTranslatorShortcutObserver(app, requestHandler);
        // Set before the press, so that the copy key sends this text to the clipboard.
        app.Desktop.Selection = ClipboardContents.WithText("Guten Morgen");

        app.Shortcuts.Press(ShortcutKey.DefaultTextShortcutKey);

        // Awaited because the fetch runs on the background scheduler.
        var call = await CallRecorder.Of(requestHandler).NextCallAsync(nameof(ITranslationRequestHandler.HandleRequestAsync));
        var request = (ITextTransformationRequest)call[0]!;
        Assert.Equal("Guten Morgen", request.TextToTransform);
        // The request carries the window that was in the foreground at the press.
        Assert.Equal(FakeDesktop.SourceWindow, request.ActiveWindowHandle);
        Assert.Equal(TranslateRequestSource.ShortcutMainWindow, call[1]);
    }

    // The translate shortcut opens the MiniDeepL popup on Quick Translate, with Quick Write beside it.
    [Fact]
    public async Task TranslateShortcutOpensThePopupOnQuickTranslate()
    {
        // UseMiniDeepLOnShortcut keeps its default here, so the shortcut shows the popup instead
        // of calling the request handler.
        using var app = new ShortcutApp();
        var popups = CallRecorder.Create<IDisplayContextualPopup>();
        using var observer = CreateTranslatorShortcutObserver(app, CallRecorder.Create<ITranslationRequestHandler>(), popups);
        app.Desktop.Selection = ClipboardContents.WithText("Guten Morgen");

        app.Shortcuts.Press(ShortcutKey.DefaultTextShortcutKey);

        var request = (ContextualPopupRequest)(await CallRecorder.Of(popups).NextCallAsync(nameof(IDisplayContextualPopup.Show)))[0]!;
        await using var join = new MiniDeepLJoin();
        var quickWrite = join.QuickWrite(request.SourceText).Page;
        var quickTranslate = join.QuickTranslate(request.SourceText, CultureInfos.German).Page;
        // The request's page decides the selected page, not the order of the list. The rewrite
        // case below passes the pages in reverse order.
        var popup = join.OpenPopup(request, out _);
        popup.SetPossiblePages([quickWrite, quickTranslate]);
        Assert.Same(quickTranslate, popup.SelectedPage);
        // Its open statistic does not take the shortcut for the overlay's button.
        var opened = join.Events.Observe<MiniDeepLWindowStatistic>().FirstAsync().ToTask();
        popup.OnWindowOpen();
        Assert.Equal(MiniDeepLWindowStatistic.OpenType.Unspecified, (await opened).OpenReason);

        // The rewrite shortcut's request (RewriteShortcutObserver) opens it on Quick Write.
        var rewrite = join.OpenPopup(request with { Page = ContextualPopupPageIdentifier.RewritePage }, out _);
        rewrite.SetPossiblePages([quickTranslate, quickWrite]);
        Assert.Same(quickWrite, rewrite.SelectedPage);
    }

    [Fact]
    public async Task TranslateShortcutInABlacklistedProgramDoesNothing()
    {
        using var app = new ShortcutApp();
        app.Instance.UseMiniDeepLOnShortcut = false;
        // Blacklists the test process itself, which every fake window reports as its owner.
        app.Blacklist.AddProcessToBlacklist(new ProcessInfo(Environment.ProcessId));
        var requestHandler = CallRecorder.Create<ITranslationRequestHandler>();
        using var observer = CreateTranslatorShortcutObserver(app, requestHandler);
        app.Desktop.Selection = ClipboardContents.WithText("Guten Morgen");
        // Subscribed before the press so the statistic is not missed.
        var triggered = app.Next<ShortcutTriggeredStatistic>();

        app.Shortcuts.Press(ShortcutKey.DefaultTextShortcutKey);

        Assert.True((await triggered).IsBlocked);
        // An absent call cannot be awaited, so the test gives the background fetch 200 ms to make
        // one.
        await Task.Delay(200);
        Assert.Empty(CallRecorder.Of(requestHandler).CallsOf(nameof(ITranslationRequestHandler.HandleRequestAsync)));
    }

    [Fact]
    public async Task FilesCopiedAtTheTranslateShortcutBecomeADocumentDrop()
    {
        using var app = new ShortcutApp();
        using var observer = new DocTransShortcutObserver(app.TranslatorShortcutListener, shortcutText => new TextTransformationRequest(shortcutText),
            app.Blacklist, new OidcBusyIndicator(), CallRecorder.Create<ITranslationHistoryViewModel>(), CallRecorder.Create<IDisplayMainWindow>(),
            app.Events, app.Logger, app.B2BUsage, app.ShortcutPreferences, new DocTransShortcutUsageSpecification(app.FreeUser, app.Logger),
            CallRecorder.Create<IFeatureUsageHistory>());
        // The translator's observer hears the same key press (both listen to the translate shortcut, as in the container).
        var translator = CallRecorder.Create<ITextTranslatorViewModel>();
        using var translatorObserver = CreateTranslatorShortcutObserver(app, CallRecorder.Create<ITranslationRequestHandler>(), translator: translator);
        // These paths are only passed around as strings; no file is opened.
        string[] files = [@"C:\Users\me\Documents\Angebot.docx", @"C:\Users\me\Documents\Preise.pdf"];
        app.Desktop.Selection = ClipboardContents.WithFiles(files);
        // Subscribed before the press so the event is not missed.
        var dropped = app.Next<DocumentFileDropped>();

        app.Shortcuts.Press(ShortcutKey.DefaultTextShortcutKey);

        Assert.Equal(files, (await dropped).Filepaths);
        // As above, 200 ms for a call that must not come.
        await Task.Delay(200);
        // The translator's observer must not take a file copy for empty text.
        Assert.Empty(CallRecorder.Of(translator).CallsOf(nameof(ITextTranslatorViewModel.SignalShortcutCalledWithEmptyText)));
    }

    [Fact]
    public async Task RewriteShortcutFallsBackToRewritingTheSelectionInTheWritePage()
    {
        using var app = new ShortcutApp();
        app.Instance.UseMiniDeepLOnShortcut = false;
        var rewriteListener = new RewriteShortcutListener(app.Schedulers, app.Shortcuts,
            shortcutPressed => new FetchShortcutText(shortcutPressed, new FetchShortcutTextConfiguration(), new ActiveWindowProvider(app.Desktop, app.Desktop),
                app.Desktop, app.Clipboard, app.Logger, app.Desktop, app.Schedulers, app.Schedulers, app.Desktop.ListenToClipboard, app.SessionManager),
            app.ShortcutPreferences);
        var writeViewModel = CallRecorder.Create<IWriteViewModel>(); // its class is not in the build yet
        var mainWindow = CallRecorder.Create<IDisplayMainWindow>();
        var observer = new RewriteShortcutObserver(new CurrentTextsViewModel(), rewriteListener, app.Blacklist, new OidcBusyIndicator(),
            CallRecorder.Create<ITranslationHistoryViewModel>(), mainWindow, app.Events,
            CallRecorder.Create<IDisplayContextualPopup>(), app.FreeUser, CallRecorder.Create<IMainWindowActivationObserver>(), app.Instance, app.Logger,
            app.B2BUsage, app.ShortcutPreferences, writeViewModel, new HiddenMenuAvailable(new TempAppSpecificPaths(Environment.CurrentDirectory)),
            new NoDeveloperOptions(), new CurrentAssistantLocation(), new RewriteShortcutUsageSpecification(app.FreeUser, app.Logger),
            shortcutText => new TextTransformationRequest(shortcutText), CallRecorder.Create<IFeatureUsageHistory>());
        app.Desktop.Selection = ClipboardContents.WithText("me and him goes to the office tomorow");

        app.Shortcuts.Press(ShortcutKey.DefaultRewriteTextShortcutKey);

        var call = await CallRecorder.Of(writeViewModel).NextCallAsync(nameof(IWriteViewModel.PerformRewriteInAppAsync));
        Assert.Equal("me and him goes to the office tomorow", ((ITextTransformationRequest)call[0]!).TextToTransform);
        // No style was chosen, so Neutral is used.
        Assert.Equal(WriteStyle.Neutral, call[1]);

        // With nothing selected, the shortcut opens the Write page.
        await Task.Delay(600); // past the shortcut's throttle
        // Empty means the copy key leaves the clipboard unchanged.
        app.Desktop.Selection = ClipboardContents.Empty;
        app.Shortcuts.Press(ShortcutKey.DefaultRewriteTextShortcutKey);

        Assert.Equal(MainWindowPage.Write, (await CallRecorder.Of(mainWindow).NextCallAsync(nameof(IDisplayMainWindow.DisplayWindow)))[0]);
    }

    [Fact]
    public async Task InsertPastesTheTranslationWithTheFreeFooterIntoTheSourceWindow()
    {
        using var app = new ShortcutApp();
        var paster = new TextPasterLoggingDecorator(new TextPaster(app.Clipboard, app.Clipboard, app.Desktop,
            new TextPostProcessor(app.FreeUser, new EnglishFooter()), app.Logger), app.Logger);
        var request = new TextTransformationRequest(new ClipboardShortcutText(Environment.ProcessId, FakeDesktop.SourceWindow, 1,
            ClipboardContents.WithText("Guten Morgen")));
        // The source window is not in the foreground, so the paster has to bring it back before
        // pasting.
        app.Desktop.ForegroundWindow = 815; // the DeepL window
        // 20 copies of the 25 character sentence make 500 characters, or 499 after trimming the
        // last space.
        var translation = string.Concat(Enumerable.Repeat("Good morning, everybody. ", 20)).Trim();

        var pasted = await paster.PasteAsync(new TransformedTextInfo(translation, CultureInfo.GetCultureInfo("en-US")), request, UserProduct.TextTranslator);

        Assert.True(pasted);
        Assert.Equal(FakeDesktop.SourceWindow, app.Desktop.ForegroundWindow);
        var text = Assert.Single(app.Desktop.Pasted);
        Assert.StartsWith(translation, text);
        // A free user's paste gets the footer appended after the translation.
        Assert.Contains("*** Translated with www.translator.example (free version) ***", text);
    }

    // FooterTextProvider reads Texts.resx through a ResourceManager, which cannot read the app's assembly attributes
    // without WPF (not here); the text of Texts.resx.
    private sealed class EnglishFooter : IFooterTextProvider
    {
        public string GetFooterText(CultureInfo cultureInfo) => "Translated with www.translator.example (free version)";
    }
}
