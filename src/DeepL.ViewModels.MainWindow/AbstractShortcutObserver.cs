/*
 * Base for shortcut observers that decides whether a triggered shortcut must be dropped and
 * publishes opened statistics. A subclass calls ShouldAbortShortcut with the source process before
 * acting and supplies SendShortcutTriggeredStatistic. The base calls that method from inside the
 * check once the blacklist result is valid.
 */
using System.Reactive.Disposables;
using DeepL.Utilities;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Models.Statistics.Domain;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.B2B.BlockUsage;

namespace DeepL.ViewModels.MainWindow;

public abstract class AbstractShortcutObserver
{
    protected AbstractShortcutObserver(
        IProcessBlacklistHandling processBlacklistHandling, 
        ILogger logger, 
        ITranslationHistoryViewModel translationHistoryViewModel, 
        IDisplayMainWindow displayMainWindow, 
        IOidcBusyIndicator oidcBusyIndicator, 
        IB2BAppUsageSpecification ib2BAppUsageSpecification,
        IEventPublisher eventPublisher)
    {
        this.processBlacklistHandling = processBlacklistHandling;
        this.logger = logger;
        this.translationHistoryViewModel = translationHistoryViewModel;
        this.displayMainWindow = displayMainWindow;
        this.oidcBusyIndicator = oidcBusyIndicator;
        b2BFreeUsageSpecification = ib2BAppUsageSpecification;
        this.eventPublisher = eventPublisher;
    }

    /// <summary>
    /// Returns true to abort. The checks run in a fixed order: blacklist validity, then the trigger
    /// statistic, then blacklist, admin usage block, login busy and history opt-in. So a statistic
    /// is sent for every valid result, including blacklisted ones.
    /// </summary>
    protected bool ShouldAbortShortcut(ProcessInfo processInfo)
    {
        var isBlacklisted = processBlacklistHandling.IsProcessBlacklisted(processInfo, allowNullForeground: true);
        // A NotValid result aborts silently, without a statistic or a log entry.
        if (isBlacklisted == ProcessBlacklistResult.NotValid)
        {
            return true;
        }

        SendShortcutTriggeredStatistic(processInfo, isBlacklisted);

        // Any result other than NotBlacklisted counts as blacklisted here.
        if (isBlacklisted != ProcessBlacklistResult.NotBlacklisted)
        {
            logger.Info("Source process is blacklisted");
            return true;
        }

        if (!b2BFreeUsageSpecification.IsAllowed())
        {
            logger.Info("App usage is blocked by admin configuration because user is not using a Pro account");
            return true;
        }
        
        if (AbortWhenOidcIsBusy())
        {
            return true;
        }

        // Instead of running the shortcut, the main window is brought up on the translation
        // history page so the open opt-in stays in front.
        if (translationHistoryViewModel.IsTranslationHistoryOptInOpen)
        {
            logger.Info("Translation history opt in is open");
            displayMainWindow.DisplayWindow(MainWindowPage.TranslationHistory);
            return true;
        }

        return false;
    }

    /// <summary>
    /// While the login flow is busy, the shortcut is dropped and the main window is shown on the
    /// translation history page.
    /// </summary>
    private bool AbortWhenOidcIsBusy()
    {
        if (oidcBusyIndicator.IsBusy)
        {
            logger.Info("Login window is open");
            displayMainWindow.DisplayWindow(MainWindowPage.TranslationHistory);
            return true;
        }

        return false;
    }

    /// <summary>
    /// When processInfo is omitted, the statistic's Process is null.
    /// </summary>
    protected void PublishOpenedStatistic(OpenMode openMode, ProcessInfo? processInfo = null)
    {
        var openedStatistic = new OpenedStatistic
                              {
                                  Mode = openMode,
                                  Process = processInfo?.DisplayName
                              };

        eventPublisher.Publish(openedStatistic);
    }

    protected abstract void SendShortcutTriggeredStatistic(ProcessInfo processInfo, ProcessBlacklistResult isBlacklisted);

    private readonly IProcessBlacklistHandling processBlacklistHandling;
    private readonly ILogger logger;
    private readonly ITranslationHistoryViewModel translationHistoryViewModel;
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly IOidcBusyIndicator oidcBusyIndicator;
    private readonly IB2BAppUsageSpecification b2BFreeUsageSpecification;
    private readonly IEventPublisher eventPublisher;
}
