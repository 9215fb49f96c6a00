/*
 * Handles the translate-text shortcut. Each clipboard capture from the listener is throttled and
 * filtered to text or empty content, checked against the usage specification and the base class's
 * abort rule, and then sent either to the contextual popup or to the main window's translation
 * handler. Pro users whose text exceeds a length cap fall back from the popup to the main window
 * and get a notification when the window activates. This class overrides the base's
 * SendShortcutTriggeredStatistic hook. The pipeline subscription lives in compositeDisposable
 * until Dispose.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Browser;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Notifications;
using Notification = DeepL.ViewModels.Notifications.Notification;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.TranslationHistory;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow;

[RegisterTo(Container.Main, typeof(TranslatorShortcutObserver))]
[RegisterAndInitializeByContainer(Container.Main, [typeof(ITranslatorShortcutUsageSpecification)], typeof(TranslatorShortcutUsageSpecification))]
internal sealed class TranslatorShortcutObserver : AbstractShortcutObserver, IContainerInstance, IDisposable
{
    /// <summary>
    /// Default character cap for pro users' quick translate. Text longer than this skips the popup.
    /// A developer option can replace it when the hidden menu is available.
    /// </summary>
    private const int proUserQuickTranslateMaxTextLength = 10000;

    private readonly IEventPublisher eventPublisher;
    private readonly IShortcutPreferencesHandling shortcutPreferencesHandling;
    private readonly CompositeDisposable compositeDisposable = [];

    public TranslatorShortcutObserver(
        ICurrentTextsViewModel currentTextsViewModel,
        ITranslatorShortcutListener translatorShortcutListener,
        Func<ShortcutText, ITextTransformationRequest> translationRequestFactory,
        IProcessBlacklistHandling processBlacklistHandling,
        IOidcBusyIndicator oidcBusyIndicator,
        ITranslationHistoryViewModel translationHistoryViewModel,
        ITextTranslatorViewModel textTranslatorViewModel,
        IDisplayMainWindow displayMainWindow,
        IEventPublisher eventPublisher,
        ITranslationRequestHandler translationRequestHandler,
        IDisplayContextualPopup displayContextualPopup,
        Models.Oidc.Api.ICurrentUserFeatures currentUserFeatures,
        IMainWindowActivationObserver mainWindowActivationObserver,
        IInstancePreferencesHandling instancePreferencesHandling,
        ILogger logger,
        IB2BAppUsageSpecification b2BFreeUsageSpecification,
        IShortcutPreferencesHandling shortcutPreferencesHandling,
        IHiddenMenuAvailable hiddenMenuAvailable,
        IReadDeveloperOptions readDeveloperOptions,
        ICurrentAssistantLocation currentAssistantLocation,
        ITranslatorShortcutUsageSpecification translatorShortcutUsageSpecification,
        IFeatureUsageHistory featureUsageHistory
    ) : base(
        processBlacklistHandling,
        logger,
        translationHistoryViewModel,
        displayMainWindow,
        oidcBusyIndicator,
        b2BFreeUsageSpecification,
        eventPublisher
    )
    {
        this.eventPublisher = eventPublisher;
        this.shortcutPreferencesHandling = shortcutPreferencesHandling;

        // Created lazily through ??= on the first main-window request and reused after that, so
        // every activation subscription gets the same delegate instance.
        Action<bool>? notificationAction = null;

        translatorShortcutListener
            .ObserveClipboardTexts
            .ThrottleFirst(TimeSpan.FromMilliseconds(500))
            .Where(shortcutText => shortcutText.ClipboardContent.IsEmpty || shortcutText.ClipboardContent.HasContentOfType(ClipboardContentType.Text))
            .Where(shortcutText => !(shortcutText.ClipboardContent.IsEmpty && shortcutText.ClipboardContent.HasContentOfType(ClipboardContentType.Files))) // files: DocTransShortcutObserver
            .SelectMany(async shortcutText =>
            {
                var textTransformationRequest = translationRequestFactory(shortcutText);
                var textLength = shortcutText.ClipboardContent.Text.Length;
                var clipboardContent = shortcutText.ClipboardContent.GetAvailableContentTypes();
                logger.Info($"Translation request triggered [process = {textTransformationRequest.ProcessInfo.DisplayName}, processid = {shortcutText.SourceProcessId}, text length = {textLength}, clipboard formats = {clipboardContent}]");
                // Usage is recorded before any check, so blocked, blacklisted and empty shortcuts
                // are counted too.
                featureUsageHistory.RecordUsage(Features.TextTranslator);

                // Returns quietly here; the specification logs the reason for the refusal.
                if (!translatorShortcutUsageSpecification.IsAllowed())
                {
                    return Unit.Default;
                }

                if (ShouldAbortShortcut(textTransformationRequest.ProcessInfo))
                    return Unit.Default;

                // An empty capture never translates. Unless ShouldIgnoreEmptyShortcut is set, it
                // signals the translator view and records an EmptyShortcut open with no process
                // info.
                if (shortcutText.ClipboardContent.IsEmpty)
                {
                    logger.Info("Shortcut text is empty");
                    if (instancePreferencesHandling.ShouldIgnoreEmptyShortcut == false)
                    {
                        logger.Info("Empty shortcut opens main window");
                        textTranslatorViewModel.SignalShortcutCalledWithEmptyText();
                        PublishOpenedStatistic(OpenMode.EmptyShortcut, null);
                    }

                    return Unit.Default;
                }

                // Example: hidden menu available and a developer count of 500 gives a cap of 500.
                // A count of 0, or no hidden menu, gives 10000.
                var proUserQuickTranslateMaxLengthProDev = hiddenMenuAvailable.IsHiddenMenuAvailable && readDeveloperOptions.QuickTranslateProMaxCharacterCount > 0
                    ? readDeveloperOptions.QuickTranslateProMaxCharacterCount
                    : proUserQuickTranslateMaxTextLength;

                // Only users with pro access to the Text Translator can be over the cap; free
                // users never take this path, whatever the text length. Example: a pro user with
                // 12,000 characters against the 10000 cap gives true. This uses the request's text
                // length, not the clipboard length that was logged above.
                var isTextTooLongForProUsersForQuickTranslate = currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(Models.Oidc.Api.UserProduct.TextTranslator)
                    && textTransformationRequest.TextToTransform.Length > proUserQuickTranslateMaxLengthProDev;

                // Mode selection: with the MiniDeepL preference on, too-long text gives
                // MiniDeepLProFallback and otherwise MiniDeepL. With the preference off, the mode
                // is MainWindow. The statistic is published before anything is displayed.
                PublishOpenedStatistic(instancePreferencesHandling.UseMiniDeepLOnShortcut
                    ? isTextTooLongForProUsersForQuickTranslate
                        ? OpenMode.MiniDeepLProFallback
                        : OpenMode.MiniDeepL
                    : OpenMode.MainWindow, textTransformationRequest.ProcessInfo);

                // Published whenever the text is too long, even if the popup preference is off.
                if (isTextTooLongForProUsersForQuickTranslate)
                {
                    logger.Info("Shortcut text is too long for pro user");
                    eventPublisher.Publish(new MiniDeepLQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.ProTextTooLongForQuickTranslate, textTransformationRequest.TextToTransform.Length));
                }

                if (instancePreferencesHandling.UseMiniDeepLOnShortcut && !isTextTooLongForProUsersForQuickTranslate)
                {
                    logger.Info("Showing contextual popup for translation request");
                    displayContextualPopup.Show(new ContextualPopupRequest
                    {
                        SourceText = textTransformationRequest.TextToTransform,
                        SourceProcessId = textTransformationRequest.SourceProcessId,
                        SourceApplicationWindowHandle = textTransformationRequest.ActiveWindowHandle,
                        SourceAppName = textTransformationRequest.ProcessInfo.DisplayName ?? "",
                        Page = Models.ContextualPopup.ContextualPopupPageIdentifier.Translator,
                        OpenType = ContextualPopupOpenType.DeepLShortcut,
                        X = currentAssistantLocation.IsVisible ? (int?)currentAssistantLocation.X : null,
                        Y = currentAssistantLocation.IsVisible ? (int?)currentAssistantLocation.Y : null,
                        IsScreenCoordinates = currentAssistantLocation.IsVisible,
                        ClipboardFormattedTexts = textTransformationRequest.ClipboardFormattedTexts,
                    });
                }
                else
                {
                    logger.Info("Showing main window for for translation request");
                    // Waits for a true activation of the main window. The preference is reread at
                    // activation time, and the too-long flag captured for this request must also
                    // hold, so the notification appears only in the pro fallback case. Take(1)
                    // ends the subscription after one notification.
                    mainWindowActivationObserver.ObserveMainWindowActivation
                        .Where(active => active)
                        .Where(_ => instancePreferencesHandling.UseMiniDeepLOnShortcut && isTextTooLongForProUsersForQuickTranslate)
                        .Take(1)
                        .Subscribe(notificationAction ??= new Action<bool>(_ =>
                        {
                            eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.quickTranslate_textTooLong));
                        }));

                    // Awaited, so this request's inner sequence completes only after the handler
                    // finishes.
                    await translationRequestHandler.HandleRequestAsync(textTransformationRequest, TranslateRequestSource.ShortcutMainWindow);
                }

                return Unit.Default;
            })
            .Subscribe()
            .DisposeLaterBy(compositeDisposable);
    }

    protected override void SendShortcutTriggeredStatistic(Utilities.ProcessInfo processInfo, ProcessBlacklistResult isBlacklisted)
    {
        // The blacklisted flag is true for any result other than IsNotBlacklisted. The last
        // argument is true when IsCustomTranslateTextKeyEnabled is false.
        eventPublisher.Publish(new ShortcutTriggeredStatistic(
            ShortcutTriggeredStatistic.Usage.Translation,
            processInfo.DisplayName ?? "",
            isBlacklisted != ProcessBlacklistResult.IsNotBlacklisted,
            shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled == false
        ));
    }

    public void Dispose()
    {
        // Ends the clipboard pipeline. The per-request activation subscriptions are not added to
        // compositeDisposable.
        compositeDisposable.Dispose();
    }
}
