/*
 * Wires the screen-capture shortcut to the capture overlay in one Rx pipeline that is built in the
 * constructor and torn down on Dispose. Each preference change re-reads whether the shortcut is
 * enabled and which key it uses. A new key replaces the old registration through Switch, and
 * turning the shortcut off drops the registration. Each key press signals the session and records
 * usage and a statistic. It then runs a series of checks and, if all pass, shows the overlay and
 * sends its result to the main window.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Oidc;

namespace DeepL.ViewModels.Ocr;

// The screen-capture shortcut while it is switched on: opens the capture overlay and hands its text to the translator.
// Without OCR languages the Image page is shown instead (it explains that).
internal sealed class ScreenCaptureShortcutListener : IScreenCaptureShortcutListener, IContainerInstance, IDisposable
{
    private readonly CompositeDisposable compositeDisposable = new();

    public ScreenCaptureShortcutListener(
        ITrackShortcutFactory trackShortcutFactory,
        IDisplayScreenCaptureView displayScreenCaptureView,
        IOidcBusyIndicator oidcBusyIndicator,
        IDisplayMainWindow displayMainWindow,
        ICurrentUserFeatures currentUserFeatures,
        ISessionManager sessionManager,
        ISupportedOcrLanguages supportedOcrLanguages,
        IEventPublisher eventPublisher,
        IB2BAppUsageSpecification b2BAppUsageSpecification,
        IShortcutPreferencesHandling shortcutPreferencesHandling,
        IScreenCaptureUsageSpecification screenCaptureUsageSpecification,
        ILogger logger,
        IFeatureUsageHistory featureUsageHistory)
    {
        shortcutPreferencesHandling.ObserveScreenCaptureChanges
            .StartWith(Unit.Default)
            .Select(_ => shortcutPreferencesHandling.IsScreenCaptureEnabled ? shortcutPreferencesHandling.ScreenCaptureKey : null)
            .DistinctUntilChanged()
            .Select(key => key is null
                ? Observable.Empty<Unit>()
                : Observable.Using(() => trackShortcutFactory.Create(key), track => track.ObserveShortcut))
            .Switch()
            .SelectMany(async _ =>
            {
                logger.Info("Screen capture shortcut triggered");
                // The session signal, the usage record and the statistic happen for every press,
                // including presses that the checks below reject.
                sessionManager.Signal();
                featureUsageHistory.RecordUsage(Features.ScreenCaptureShortcut);
                // The statistic's last argument tells whether the key in use equals the default
                // screen-capture key.
                eventPublisher.Publish(new ShortcutTriggeredStatistic(ShortcutTriggeredStatistic.Usage.ScreenCapture, string.Empty, false,
                    shortcutPreferencesHandling.ScreenCaptureKey == Utilities.Native.ShortcutKey.DefaultScreenCaptureShortcutKey));

                // The checks run in this order, and the first that fails ends the handling; this
                // first check is the only one that returns without logging.
                if (!screenCaptureUsageSpecification.IsAllowed())
                {
                    return Unit.Default;
                }

                if (!b2BAppUsageSpecification.IsAllowed())
                {
                    logger.Info("App usage is blocked by admin configuration because user is not using a Pro account");
                    return Unit.Default;
                }

                if (oidcBusyIndicator.IsBusy)
                {
                    logger.Info("Login window is open");
                    return Unit.Default;
                }

                if (!supportedOcrLanguages.SupportedLanguages.Any())
                {
                    logger.Info("No OCR languages available");
                    displayMainWindow.DisplayWindow(MainWindowPage.ImageTranslation);
                    return Unit.Default;
                }

                // Waits for the overlay to close, then hands whatever result it returns to the
                // main window.
                var result = await displayScreenCaptureView.ShowAsync(ScreenCaptureViewTrigger.Shortcut, []);
                displayScreenCaptureView.ShowResultInMainWindow(result);
                return Unit.Default;
            })
            .Subscribe()
            .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose() => compositeDisposable.Dispose();
}
