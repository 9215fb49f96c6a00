/*
 * Turns the translator shortcut into a document translation when its captured clipboard holds
 * files. Each shortcut text from the listener is throttled and filtered to file content. It is
 * then logged and recorded as feature usage. Next it is checked against the document-translation
 * permission and the shared abort rules of the base class. If both pass, an opened statistic and a
 * DocumentFileDropped message carrying the file names are published. The subscription lives until
 * Dispose.
 */
using DeepL.Models.Browser;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Utilities;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Models.Statistics.Domain;
using System.Reactive.Disposables;
using DeepL.Models.Messages;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.TranslationHistory;
using System.Reactive.Linq;
using DeepL.ViewModels.B2B.BlockUsage;

namespace DeepL.ViewModels.MainWindow;

internal sealed class DocTransShortcutObserver : AbstractShortcutObserver, IContainerInstance, IDisposable
{
    public DocTransShortcutObserver(
        ITranslatorShortcutListener translatorShortcutListener,
        Func<ShortcutText, ITextTransformationRequest> translationRequestFactory,
        IProcessBlacklistHandling processBlacklistHandling,
        IOidcBusyIndicator oidcBusyIndicator,
        ITranslationHistoryViewModel translationHistoryViewModel,
        IDisplayMainWindow displayMainWindow,
        IEventPublisher eventPublisher,
        ILogger logger,
        IB2BAppUsageSpecification b2BFreeUsageSpecification,
        IShortcutPreferencesHandling shortcutPreferencesHandling,
        IDocTransShortcutUsageSpecification docTransShortcutUsageSpecification,
        IFeatureUsageHistory featureUsageHistory
    )
    : base(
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
        // Shortcut texts whose clipboard holds no files are filtered out below, so they never
        // reach the usage record, the statistics or the abort checks.
        translatorShortcutListener.ObserveClipboardTexts
                                  .ThrottleFirst(TimeSpan.FromMilliseconds(500)) // don't allow multiple executions in a short period
                                  .Where(shortcutText => shortcutText.ClipboardContent.HasContentOfType(ClipboardContentType.Files))
                                  .Subscribe(shortcutText =>
                                             {
                                                 // The factory-built request is used here only for
                                                 // its ProcessInfo, which feeds the log, the abort
                                                 // checks and the opened statistic.
                                                 var transformationRequest = translationRequestFactory(shortcutText);
                                                 var fileNames = shortcutText.ClipboardContent.FileNames;
                                                 logger.Info($"Document translation request triggered [process = {transformationRequest.ProcessInfo.DisplayName}, processid = {shortcutText.SourceProcessId}, filesCount = {fileNames.Length}]");
                                                 // Usage is recorded before any permission check, so
                                                 // attempts that are later refused are counted too.
                                                 featureUsageHistory.RecordUsage(Features.DocTransWithRightCtrlKey);
                                                 // This check runs before ShouldAbortShortcut, so a
                                                 // user without document-translation access produces
                                                 // no shortcut-triggered statistic.
                                                 if (!docTransShortcutUsageSpecification.IsAllowed())
                                                 {
                                                     return;
                                                 }

                                                 // The base check may also bring up the main window
                                                 // on the translation history page before aborting.
                                                 if (ShouldAbortShortcut(transformationRequest.ProcessInfo))
                                                 {
                                                     return;
                                                 }

                                                 PublishOpenedStatistic(OpenMode.DocumentTranslateWithShortcut, transformationRequest.ProcessInfo);
                                                 // The file names are handed on as a message; this
                                                 // class does no translation itself.
                                                 eventPublisher.Publish(new DocumentFileDropped(fileNames));
                                             }
                                            )
                                  .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// The blacklisted flag is true for any result other than NotBlacklisted, and a missing process
    /// name becomes an empty string. The last argument is the inverse of the custom translate-text
    /// key preference.
    /// </summary>
    protected override void SendShortcutTriggeredStatistic(ProcessInfo processInfo, ProcessBlacklistResult isBlacklisted)
    {
        eventPublisher.Publish(new ShortcutTriggeredStatistic(
                                   ShortcutTriggeredStatistic.Usage.DocumentTranslation,
                                   processInfo.DisplayName ?? string.Empty, 
                                   isBlacklisted != ProcessBlacklistResult.NotBlacklisted, !shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled));
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

    /// <summary>
    /// This is a separate reference because the base class keeps its publisher private.
    /// </summary>
    private readonly IEventPublisher eventPublisher;
    private readonly IShortcutPreferencesHandling shortcutPreferencesHandling;
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
}
