using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Messages;
using DeepL.Models.Translator;
using DeepL.Tests.ViewModels.Clipboard;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.ImageTranslation;
using DeepL.ViewModels.ImageTranslation.Display;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Translator.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.Ocr;

public class ImageTranslationTests
{
    private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de");
    private static readonly CultureInfo English = CultureInfo.GetCultureInfo("en-US");

    [Fact]
    public async Task OneDroppedImageBecomesAnImageDropAndDroppedDocumentsADocumentDrop()
    {
        using var app = new ShortcutApp();
        var acceptor = new FileDropAcceptor(app.FreeUser, new SupportedImageFileExtensions(), app.Events);
        // Both awaits are set up before the drops, so neither event can be missed.
        var imageDropped = app.Next<ImageFileDropped>();
        var documentsDropped = app.Next<DocumentFileDropped>();

        // The extension matches regardless of case (".PNG").
        acceptor.AcceptDrop(acceptor.SelectFilesToAccept([@"C:\Users\me\Pictures\Menu.PNG"]));
        acceptor.AcceptDrop(acceptor.SelectFilesToAccept([@"C:\Users\me\Angebot.docx", @"C:\Users\me\Setup.exe", @"C:\Users\me\Preise.pdf"]));

        Assert.Equal(@"C:\Users\me\Pictures\Menu.PNG", (await imageDropped).Filepath);
        // Setup.exe is left out, and the remaining documents keep their order.
        Assert.Equal([@"C:\Users\me\Angebot.docx", @"C:\Users\me\Preise.pdf"], (await documentsDropped).Filepaths);
    }

    [Fact]
    public async Task TextDetectedInAnImageFileIsTranslatedInTheTranslatorTab()
    {
        // Two detected lines, which are joined with "\n" before they are translated.
        var world = new ExtractorWorld(ImageTextDetectionResult.Success(["Heute geschlossen", "Morgen offen"], German, 81f));

        await world.Extractor.DoExtractAndTranslateTextFromImageAsync(world.ImageFile, German, English);

        var translated = await CallRecorder.Of(world.Bridge).NextCallAsync(nameof(ITextTranslatorBridge.TranslateAsync));
        Assert.Equal("Heute geschlossen\nMorgen offen", translated[0]);
        // Arguments by position: 0 is the text and 2 is the request source.
        Assert.Equal(TranslateRequestSource.Ocr, translated[2]);
        var state = (TranslatorState)CallRecorder.Of(world.Bridge).CallsOf(nameof(ITextTranslatorBridge.ApplyTranslatorStateAsync)).Single()[0]!;
        Assert.Equal(new TranslatorState(German, English, "Heute geschlossen\nMorgen offen"), state);
        // The image translation page is shown first, then the translator page.
        Assert.Equal([MainWindowPage.ImageTranslation, MainWindowPage.Translation],
            CallRecorder.Of(world.Pages).CallsOf(nameof(ISwitchMainWindowPage.SwitchPage)).Select(call => (MainWindowPage)call[0]!));
        Assert.Empty(CallRecorder.Of(world.FailedView).CallsOf(nameof(IDisplayImageTranslationFailedView.Show)));
    }

    [Fact]
    public async Task AFailedDetectionOpensTheFailedView()
    {
        var world = new ExtractorWorld(ImageTextDetectionResult.Failed());

        await world.Extractor.DoExtractAndTranslateTextFromImageAsync(world.ImageFile, German, English);

        // A failed detection sends nothing to the translator and only opens the failed view.
        Assert.Single(CallRecorder.Of(world.FailedView).CallsOf(nameof(IDisplayImageTranslationFailedView.Show)));
        Assert.Empty(CallRecorder.Of(world.Bridge).CallsOf(nameof(ITextTranslatorBridge.TranslateAsync)));
    }

    [Fact]
    public async Task ScreenCaptureShortcutOpensTheCaptureViewAndSendsItsResultToTheTranslator()
    {
        using var app = new ShortcutApp();
        // The tessdata folder beside the program (TesseractUtils reads TESS_DATA_PATH before the program's own folder),
        // with a language file named by no culture beside them.
        var tessdata = Directory.CreateTempSubdirectory("deepl-tessdata-").FullName;
        foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "tessdata")))
        {
            File.Copy(file, Path.Combine(tessdata, Path.GetFileName(file)));
        }
        // This empty file must not break the listing, since German is still asserted below as
        // supported.
        File.WriteAllBytes(Path.Combine(tessdata, "chi_sim_vert.traineddata"), []);
        // The variable is process-wide, so it must be set before SupportedOcrLanguages is made. It
        // also stays set for tests that run after this one.
        Environment.SetEnvironmentVariable("TESS_DATA_PATH", tessdata);
        var ocrLanguages = new DeepL.Views.Ocr.SupportedOcrLanguages(
            new DeepL.Views.Ocr.TesseractUtils(new DeepL.Utilities.Environment.EnvironmentVariableManager(app.Logger), app.Logger), app.Logger);
        // The overlay's view model as DisplayScreenCaptureView has the container make it; no OCR language chosen in the preferences.
        var captureView = new CaptureView(new ScreenCaptureResult { ResultCase = ScreenCaptureResultCase.Success, DetectedText = "Ausgang" },
            (trigger, languages) => new ScreenCaptureViewModel(trigger, languages, app.Events, CallRecorder.Create<ITextTranslatorBridge>(),
                CallRecorder.Create<IDisplayMainWindow>(), new CurrentTextsViewModel(), app.Instance, app.FreeUser, null!, ocrLanguages));
        using var listener = new ScreenCaptureShortcutListener(app.Shortcuts, captureView, new OidcBusyIndicator(),
            CallRecorder.Create<IDisplayMainWindow>(), app.FreeUser, app.SessionManager, ocrLanguages, app.Events, app.B2BUsage,
            app.ShortcutPreferences, new ScreenCaptureUsageSpecification(app.FreeUser, app.Logger), app.Logger, CallRecorder.Create<IFeatureUsageHistory>());

        // Only the key press starts the capture. The result arrives asynchronously, hence the
        // awaited task below.
        app.Shortcuts.Press(ShortcutKey.DefaultScreenCaptureShortcutKey);

        // A missing result fails the test after 10 s instead of hanging it.
        var shown = await captureView.ResultShown.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(ScreenCaptureViewTrigger.Shortcut, captureView.Trigger);
        Assert.Equal("Ausgang", shown?.DetectedText);
        Assert.Contains(German, ocrLanguages.SupportedLanguages);
        // This holds only because no OCR language is chosen in the preferences, so every supported
        // language is passed on.
        Assert.Equal(ocrLanguages.SupportedLanguages, captureView.ViewModel?.SeletedOcrLanguages); // the OCR engine is made for the supported languages
    }

    // ImageTextExtractor as the container makes it, behind the detector interface (Tesseract cannot read images here);
    // the failed view, progress dialog, main window and translator bridge belong to views and areas not in the build yet.
    private sealed class ExtractorWorld
    {
        /// <summary>
        /// Each world gets its own temporary folder.
        /// </summary>
        public string ImageFile { get; } = Path.Combine(Directory.CreateTempSubdirectory("deepl-image-").FullName, "Schild.png");
        public IDisplayImageTranslationFailedView FailedView { get; } = CallRecorder.Create<IDisplayImageTranslationFailedView>();
        public ITextTranslatorBridge Bridge { get; } = CallRecorder.Create<ITextTranslatorBridge>();
        public ISwitchMainWindowPage Pages { get; } = CallRecorder.Create<ISwitchMainWindowPage>();
        public ImageTextExtractor Extractor { get; }

        public ExtractorWorld(ImageTextDetectionResult detection)
        {
            // The file has to exist on disk. Only a few bytes are written, because the detector
            // never reads them.
            File.WriteAllBytes(ImageFile, [0x89, 0x50, 0x4E, 0x47]);
            Extractor = new ImageTextExtractor(FailedView, Bridge, new DeepL.Utilities.Events.EventAggregator(),
                new FileSystem(lines => new IniFile(lines)), Pages, new CurrentTextsViewModel(), DeepL.Utilities.Logging.NullLogger.Instance,
                CallRecorder.Create<IDisplayProgressDialog>(), () => new Detector(detection));
        }
    }

    private sealed class Detector(ImageTextDetectionResult result) : IImageTextDetector<FileImageTextDetectorSource>
    {
        public Task<ImageTextDetectionResult> DetectTextFromImageAsync(FileImageTextDetectorSource source, IEnumerable<CultureInfo> detectionLanguages,
            CancellationToken cancellationToken = default) => Task.FromResult(result);
    }

    // The capture overlay (a WPF window): the user selected a region and its text was found.
    private sealed class CaptureView(ScreenCaptureResult result,
        Func<ScreenCaptureViewTrigger, IEnumerable<CultureInfo>, IScreenCaptureViewModel> viewModelFactory) : IDisplayScreenCaptureView
    {
        public ScreenCaptureViewTrigger? Trigger { get; private set; }
        public IScreenCaptureViewModel? ViewModel { get; private set; }
        /// <summary>
        /// SetResult throws if it is called a second time, so only one result may reach the main
        /// window in a test.
        /// </summary>
        public TaskCompletionSource<ScreenCaptureResult?> ResultShown { get; } = new();

        public Task<ScreenCaptureResult?> ShowAsync(ScreenCaptureViewTrigger trigger, IEnumerable<CultureInfo> detectionLanguages)
        {
            Trigger = trigger;
            // The view model gets the languages the listener passes, which the last assertion
            // compares with the supported list.
            ViewModel = viewModelFactory(trigger, detectionLanguages);
            // The fixed result is returned at once, as if the user had selected a region.
            return Task.FromResult<ScreenCaptureResult?>(result);
        }

        public void ShowResultInMainWindow(ScreenCaptureResult? shownResult) => ResultShown.SetResult(shownResult);
    }
}
