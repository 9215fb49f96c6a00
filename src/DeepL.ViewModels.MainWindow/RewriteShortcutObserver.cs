/*
 * Handles the rewrite keyboard shortcut through a pipeline that the constructor builds and keeps
 * in compositeDisposable until Dispose. Clipboard texts from the rewrite listener are filtered and
 * throttled. Each press is then logged, counted as Write usage and run through
 * CheckForAbortScenarios. A press that passes gets an opened statistic and is routed either to the
 * contextual popup on its rewrite page or to OpenRewriteInMainWindowAsync. The class also
 * overrides SendShortcutTriggeredStatistic to report rewrite-shortcut triggers.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.ContextualPopup;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Write;
using DeepL.Utilities;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Notifications;
using Notification = DeepL.ViewModels.Notifications.Notification;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Write.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow;

internal sealed class RewriteShortcutObserver : AbstractShortcutObserver
{
  private readonly ICurrentTextsViewModel currentTextsViewModel;
  private readonly IDisplayMainWindow displayMainWindow;
  private readonly IEventPublisher eventPublisher;
  private readonly IMainWindowActivationObserver mainWindowActivationObserver;
  private readonly IInstancePreferencesHandling instancePreferencesHandling;
  private readonly ILogger logger;
  private readonly IRewriteShortcutUsageSpecification rewriteShortcutUsageSpecification;
  private readonly IShortcutPreferencesHandling shortcutPreferencesHandling;
  /// <summary>
  /// Turns the shortcut's text into the request that OpenRewriteInMainWindowAsync passes to
  /// writeViewModel.PerformRewriteInAppAsync.
  /// </summary>
  private readonly Func<ShortcutText, ITextTransformationRequest> translationRequestFactory;
  private readonly IWriteViewModel writeViewModel;
  /// <summary>
  /// Holds the shortcut pipeline subscription made in the constructor; disposing it stops all
  /// reaction to rewrite shortcuts.
  /// </summary>
  private readonly CompositeDisposable compositeDisposable = new();
  /// <summary>
  /// Default character limit for Pro users' quick write, used unless the hidden menu is available
  /// and the developer option gives a positive count.
  /// </summary>
  private const int proUserQuickTranslateMaxTextLength = 10000;

  public RewriteShortcutObserver(
    ICurrentTextsViewModel currentTextsViewModel,
    IRewriteShortcutListener rewriteShortcutListener,
    IProcessBlacklistHandling processBlacklistHandling,
    IOidcBusyIndicator oidcBusyIndicator,
    ITranslationHistoryViewModel translationHistoryViewModel,
    IDisplayMainWindow displayMainWindow,
    IEventPublisher eventPublisher,
    IDisplayContextualPopup displayContextualPopup,
    ICurrentUserFeatures currentUserFeatures,
    IMainWindowActivationObserver mainWindowActivationObserver,
    IInstancePreferencesHandling instancePreferencesHandling,
    ILogger logger,
    IB2BAppUsageSpecification b2BFreeUsageSpecification,
    IShortcutPreferencesHandling shortcutPreferencesHandling,
    IWriteViewModel writeViewModel,
    IHiddenMenuAvailable hiddenMenuAvailable,
    IReadDeveloperOptions readDeveloperOptions,
    ICurrentAssistantLocation currentAssistantLocation,
    IRewriteShortcutUsageSpecification rewriteShortcutUsageSpecification,
    Func<ShortcutText, ITextTransformationRequest> translationRequestFactory,
    IFeatureUsageHistory featureUsageHistory)
    : base(
      processBlacklistHandling,
      logger,
      translationHistoryViewModel,
      displayMainWindow,
      oidcBusyIndicator,
      b2BFreeUsageSpecification,
      eventPublisher)
  {
    this.currentTextsViewModel = currentTextsViewModel;
    this.displayMainWindow = displayMainWindow;
    this.eventPublisher = eventPublisher;
    this.instancePreferencesHandling = instancePreferencesHandling;
    this.logger = logger;
    this.mainWindowActivationObserver = mainWindowActivationObserver;
    this.shortcutPreferencesHandling = shortcutPreferencesHandling;
    this.rewriteShortcutUsageSpecification = rewriteShortcutUsageSpecification;
    this.translationRequestFactory = translationRequestFactory;
    this.writeViewModel = writeViewModel;

    // Empty clipboard content passes on purpose, so that CheckForAbortScenarios can either open
    // the main window or ignore it; non-empty content passes only when it has a Text entry.
    rewriteShortcutListener.ObserveClipboardTexts
      .Where(shortcutText => shortcutText.ClipboardContent.IsEmpty ||
                             shortcutText.ClipboardContent.HasContentOfType(ClipboardContentType.Text))
      .ThrottleFirst(TimeSpan.FromMilliseconds(500))
      .SelectMany(async shortcutText =>
      {
        var processInfo = new ProcessInfo(shortcutText.SourceProcessId);
        var textLength = shortcutText.ClipboardContent.Text.Length;

        logger.Info(
          $"Rewrite request triggered [process = {processInfo.DisplayName}, processid = {shortcutText.SourceProcessId}, textlength = {textLength}]");

        // Usage is recorded before the abort checks, so aborted and empty presses are counted too.
        featureUsageHistory.RecordUsage(Features.Write);

        // When this returns true, nothing else happens for this press: no opened statistic, popup
        // or main window.
        var shouldAbortShortcut = CheckForAbortScenarios(processInfo, shortcutText, out var defaultUnit);
        if (shouldAbortShortcut)
        {
          return defaultUnit;
        }

        // For example, hidden menu available and QuickWriteProMaxCharacterCount 500 gives 500; a
        // count of 0, or no hidden menu, gives 10000.
        var maxTextLen =
          hiddenMenuAvailable.IsHiddenMenuAvailable && readDeveloperOptions.QuickWriteProMaxCharacterCount > 0
            ? readDeveloperOptions.QuickWriteProMaxCharacterCount
            : proUserQuickTranslateMaxTextLength;

        // Only users with Pro access can be over the limit: a Pro user sending 10001 characters
        // under the default limit gives true, while a non-Pro user with 50000 characters gives
        // false.
        var isTextTooLongForProUsersForQuickWrite = currentUserFeatures.UserFeatures
                                                                       .IsUsingProAccessForProduct(UserProduct.DeepLPro) &&
                                                    textLength > maxTextLen;

        // With the popup preference off the mode is Shortcut_Classic whatever the length; with it
        // on, text over the limit gives the tooLongInputForPro mode, otherwise
        // MiniDeepL_Shortcut_Classic.
        PublishOpenedStatistic(
          instancePreferencesHandling.UseMiniDeepLOnShortcut
            ? isTextTooLongForProUsersForQuickWrite
              ? OpenMode.MiniDeepL_Shortcut_Classic_tooLongInputForPro
              : OpenMode.MiniDeepL_Shortcut_Classic
            : OpenMode.Shortcut_Classic, processInfo);

        // The too-long case is only logged and counted here; the press still goes on to the
        // main-window branch below.
        if (isTextTooLongForProUsersForQuickWrite)
        {
          logger.Info("Shortcut text is too long for pro user");
          eventPublisher.Publish(
            new MiniDeepLQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.Rewrite_Unsupported_MaxCharsReached, textLength));
        }

        // The popup opens only when the preference is on and the text is within the limit; text
        // over the limit goes to the main window even when the popup preference is on.
        if (instancePreferencesHandling.UseMiniDeepLOnShortcut &&
            isTextTooLongForProUsersForQuickWrite == false)
        {
          logger.Info("Showing contextual popup for rewrite request");

          var contextualPopupRequest = new ContextualPopupRequest
          {
            SourceText = shortcutText.ClipboardContent.Text,
            SourceProcessId = shortcutText.SourceProcessId,
            SourceApplicationWindowHandle = shortcutText.ActiveWindowHandle,
            SourceAppName = processInfo.DisplayName ?? string.Empty,
            Page = ContextualPopupPageIdentifier.RewritePage,
            OpenType = ContextualPopupOpenType.Shortcut,
            X = currentAssistantLocation.IsVisible ? (int?)currentAssistantLocation.X : null,
            Y = currentAssistantLocation.IsVisible ? (int?)currentAssistantLocation.Y : null,
            IsScreenCoordinates = currentAssistantLocation.IsVisible,
            ClipboardFormattedTexts = shortcutText.ClipboardContent.GetAvailableFormattedContent()
          };
          displayContextualPopup.Show(contextualPopupRequest);
        }
        else
        {
          await OpenRewriteInMainWindowAsync(isTextTooLongForProUsersForQuickWrite, shortcutText);
        }

        return Unit.Default;
      })
      .Subscribe()
      .DisposeLaterBy(compositeDisposable);
  }

  private async Task OpenRewriteInMainWindowAsync(bool isTextTooLongForProUsersForQuickWrite,
    ShortcutText shortcutText)
  {
    logger.Info("Showing main window for for rewrite request");

    // Publishes the textTooLong notification once, on the next activation of the main window, and
    // only if the popup preference was on and the text was too long. The preference is read when
    // activation happens, not when subscribing.
    mainWindowActivationObserver.ObserveMainWindowActivation
      .Where(active => active)
      .Where(_ => instancePreferencesHandling.UseMiniDeepLOnShortcut && isTextTooLongForProUsersForQuickWrite)
      .Take(1)
      .Subscribe(_ => eventPublisher.Publish(
        new Notification(currentTextsViewModel.CurrentTexts.quickTranslate_textTooLong)));
    var translationRequest = translationRequestFactory(shortcutText);
    // The rewrite always starts with WriteStyle.Neutral.
    await writeViewModel.PerformRewriteInAppAsync(translationRequest, WriteStyle.Neutral);
  }

  /// <summary>
  /// Checks run in order: usage specification, the base class's ShouldAbortShortcut, then empty
  /// content. defaultUnit is Unit.Default on every path, so the caller can return it directly.
  /// </summary>
  private bool CheckForAbortScenarios(ProcessInfo processInfo, ShortcutText shortcutText, out Unit defaultUnit)
  {
    // No log line is written here when the specification refuses.
    if (!rewriteShortcutUsageSpecification.IsAllowed())
    {
      defaultUnit = Unit.Default;
      return true;
    }

    if (ShouldAbortShortcut(processInfo))
    {
      logger.Info("Aborting request");
      defaultUnit = Unit.Default;
      return true;
    }

    // Empty content always aborts the press; unless ShouldIgnoreEmptyShortcut is set, it first
    // opens the main window on the Write page and publishes the empty-input opened statistic.
    if (shortcutText.ClipboardContent.IsEmpty)
    {
      logger.Info("Shortcut text is empty");
      if (!instancePreferencesHandling.ShouldIgnoreEmptyShortcut)
      {
        logger.Info("Empty shortcut opens main window");
        displayMainWindow.DisplayWindow(MainWindowPage.Write);
        eventPublisher.Publish(new OpenedStatistic
        {
          Mode = OpenMode.ContextMenu_Classic_empty
        });
      }

      defaultUnit = Unit.Default;
      return true;
    }

    defaultUnit = Unit.Default;
    return false;
  }

  /// <summary>
  /// The blacklist flag is true for any result other than NotBlacklisted, and an unknown process
  /// name is sent as an empty string.
  /// </summary>
  protected override void SendShortcutTriggeredStatistic(ProcessInfo processInfo, ProcessBlacklistResult isBlacklisted)
  {
    eventPublisher.Publish(new ShortcutTriggeredStatistic(
      ShortcutTriggeredStatistic.Usage.Rewrite,
      processInfo.DisplayName ?? string.Empty,
      isBlacklisted != ProcessBlacklistResult.NotBlacklisted,
      shortcutPreferencesHandling.IsDefaultRewriteShortcut));
  }

  /// <summary>
  /// Ends the shortcut pipeline subscription.
  /// </summary>
  public void Dispose()
  {
    compositeDisposable.Dispose();
  }
}
