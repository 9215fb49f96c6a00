/*
 * ShowAsync returns null at once when an overlay is already open, sign-in is busy or no OCR
 * language is supported. Otherwise it builds the view model and opens the view through two nested
 * main-scheduler actions. It completes with the view model's Result once the view closes.
 * ShowResultInMainWindow is a separate step: it acts only on a Success result, switching to the
 * Translator page and starting a translation it does not await.
 */
using System.Globalization;
using System.Reactive.Concurrency;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Translator.Bridge;

namespace DeepL.Views.Ocr;

// Opens the screen-capture overlay (one at a time; not while signing in) and sends its text to the Translator page.
// An active main window is minimized first, so that the capture shows what lies behind it.
internal sealed class DisplayScreenCaptureView : IDisplayScreenCaptureView, IContainerInstance
{
    private readonly Func<ScreenCaptureViewTrigger, IEnumerable<CultureInfo>, IScreenCaptureViewModel> viewModelFactory;
    private readonly Func<IScreenCaptureViewModel, ScreenCaptureView> viewFactory;
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly IOidcBusyIndicator oidcBusyIndicator;
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly Lazy<ITextTranslatorBridge> textTranslatorBridge;
    private readonly ILogger logger;
    private readonly ISupportedOcrLanguages supportedOcrLanguages;
    private readonly IMinimizeMainWindow minimizeMainWindow;
    private readonly IMainWindowStateViewModel mainWindowStateViewModel;
    /// <summary>
    /// Cleared in the finally block, so it also resets when the view-model factory throws.
    /// </summary>
    private bool isShowing;

    public DisplayScreenCaptureView(
        Func<ScreenCaptureViewTrigger, IEnumerable<CultureInfo>, IScreenCaptureViewModel> viewModelFactory,
        Func<IScreenCaptureViewModel, ScreenCaptureView> viewFactory,
        IDisplayMainWindow displayMainWindow,
        IOidcBusyIndicator oidcBusyIndicator,
        IHaveMainScheduler haveMainScheduler,
        Lazy<ITextTranslatorBridge> textTranslatorBridge,
        ILogger logger,
        ISupportedOcrLanguages supportedOcrLanguages,
        IMinimizeMainWindow minimizeMainWindow,
        IMainWindowStateViewModel mainWindowStateViewModel)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.displayMainWindow = displayMainWindow;
        this.oidcBusyIndicator = oidcBusyIndicator;
        this.haveMainScheduler = haveMainScheduler;
        this.textTranslatorBridge = textTranslatorBridge;
        this.logger = logger;
        this.supportedOcrLanguages = supportedOcrLanguages;
        this.minimizeMainWindow = minimizeMainWindow;
        this.mainWindowStateViewModel = mainWindowStateViewModel;
    }

    public async Task<ScreenCaptureResult?> ShowAsync(ScreenCaptureViewTrigger trigger, IEnumerable<CultureInfo> detectionLanguages)
    {
        // Any supported OCR language is enough here; detectionLanguages itself is not checked.
        if (isShowing || oidcBusyIndicator.IsBusy || !supportedOcrLanguages.SupportedLanguages.Any())
        {
            logger.Info("Screen capture not shown");
            return null;
        }

        isShowing = true;
        try
        {
            var viewModel = viewModelFactory(trigger, detectionLanguages);
            // Completed by the view's Closed event, so the method waits for the overlay to close,
            // not for the scheduling to finish.
            var closed = new TaskCompletionSource();
            haveMainScheduler.MainScheduler.Schedule(() =>
            {
                if (mainWindowStateViewModel.IsActive)
                {
                    minimizeMainWindow.Minimize();
                }

                // The main window applies the minimize in a later UI-thread action; the view grabs the screen when it is made.
                haveMainScheduler.MainScheduler.Schedule(() =>
                {
                    var view = viewFactory(viewModel);
                    view.Closed += (_, _) => closed.TrySetResult();
                    view.Show();
                });
            });
            await closed.Task;
            // Read only after the close, so it holds whatever the view model set while the overlay
            // was open.
            return viewModel.Result;
        }
        finally
        {
            isShowing = false;
        }
    }

    public void ShowResultInMainWindow(ScreenCaptureResult? result)
    {
        // Null and any case other than Success return without touching the main window.
        if (result is not { ResultCase: ScreenCaptureResultCase.Success })
        {
            return;
        }

        displayMainWindow.DisplayWindow(MainWindowPage.Translator);
        // The page switch happens first. The translation is not awaited, and a failure is only
        // logged as a warning. The bridge is Lazy, so it is resolved on the first successful
        // result rather than at construction.
        textTranslatorBridge.Value.TranslateAsync(result.DetectedText, source: TranslateRequestSource.ScreenCapture)
            .HandleException(e => logger.Warning("Could not translate the screen capture: {Exception}", e));
    }
}
