/*
 * Decides how a shortcut-triggered assistant request is served: in the contextual popup near the
 * assistant, or by handing the text to the in-app write or translate flow. It first redirects to
 * the sign-in page while sign-in is busy or the history opt-in is open. Otherwise it works out a
 * per-page length limit, decides whether a pro user's text exceeds it, and publishes an opened
 * statistic. It then either shows the popup or routes a request built by two factories. When the
 * popup was wanted but the text was too long, a one-shot subscription shows a notification the
 * next time the main window becomes active.
 */
using DeepL.Utilities.DI;
using DeepL.Models.Browser;
using DeepL.Models.ContextualPopup;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Write;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Write.Bridge;
using System.Reactive.Linq;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Assistant;

#nullable enable
[DIRegistration(typeof(IContextualPopupActivator))]
[DIMode(ContainerInstanceMode.Singleton)]
internal sealed class ContextualPopupActivator : IContextualPopupActivator
{
    /// <summary>
    /// Default limits in characters, used unless the hidden menu is available and a positive
    /// developer override is set.
    /// </summary>
    private const int proUserQuickTranslateMaxTextLength = 10000;
    private const int proUserQuickWriteMaxTextLength = 10000;

    private readonly IOidcBusyIndicator oidcBusyIndicator;
    private readonly ITranslationHistoryViewModel translationHistoryViewModel;
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly IEventPublisher eventPublisher;
    private readonly IInstancePreferencesHandling instancePreferencesHandling;
    private readonly IDisplayContextualPopup displayContextualPopup;
    private readonly IMainWindowActivationObserver mainWindowActivationObserver;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly ITranslationRequestHandler translationRequestHandler;
    private readonly IWriteViewModel writeViewModel;
    /// <summary>
    /// Parameters are process id, window handle and text, in that order; see
    /// CreateTranslationRequest.
    /// </summary>
    private readonly Func<int, nint, string, QuickTranslateShortcutText> shortcutTextFactory;
    private readonly Func<ShortcutText, ITextTransformationRequest> textTransformationRequestFactory;
    private readonly IReadDeveloperOptions readDeveloperOptions;
    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly ILogger logger;
    public ContextualPopupActivator(IOidcBusyIndicator oidcBusyIndicator, ITranslationHistoryViewModel translationHistoryViewModel, IDisplayMainWindow displayMainWindow, ICurrentUserFeatures currentUserFeatures, IEventPublisher eventPublisher, IInstancePreferencesHandling instancePreferencesHandling, IDisplayContextualPopup displayContextualPopup, IMainWindowActivationObserver mainWindowActivationObserver, ICurrentTextsViewModel currentTextsViewModel, ITranslationRequestHandler translationRequestHandler, Func<int, nint, string, QuickTranslateShortcutText> shortcutTextFactory, Func<ShortcutText, ITextTransformationRequest> textTransformationRequestFactory, IWriteViewModel writeViewModel, IReadDeveloperOptions readDeveloperOptions, IHiddenMenuAvailable hiddenMenuAvailable, ILogger logger)
    {
        this.oidcBusyIndicator = oidcBusyIndicator;
        this.translationHistoryViewModel = translationHistoryViewModel;
        this.displayMainWindow = displayMainWindow;
        this.eventPublisher = eventPublisher;
        this.instancePreferencesHandling = instancePreferencesHandling;
        this.displayContextualPopup = displayContextualPopup;
        this.mainWindowActivationObserver = mainWindowActivationObserver;
        this.currentTextsViewModel = currentTextsViewModel;
        this.translationRequestHandler = translationRequestHandler;
        this.shortcutTextFactory = shortcutTextFactory;
        this.textTransformationRequestFactory = textTransformationRequestFactory;
        this.writeViewModel = writeViewModel;
        this.readDeveloperOptions = readDeveloperOptions;
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.logger = logger;
        this.currentUserFeatures = currentUserFeatures;
    }

    public async Task ActivateContextualPopupAsync(DisplayAssistantInfo info, ContextualPopupPageIdentifier preferredPage = ContextualPopupPageIdentifier.QuickTranslate, WriteStyle writeStyle = default)
    {
        // Either condition opens the sign-in page and returns before any statistic, popup or
        // request.
        if (oidcBusyIndicator.IsBusy || translationHistoryViewModel.IsTranslationHistoryOptInOpen)
        {
            displayMainWindow.DisplayWindow(MainWindowPage.SignInOut);
            return;
        }

        // Example: for QuickTranslate without the hidden menu this is 10000; with the hidden menu
        // and an override of 500 it is 500; with an override of 0 it falls back to 10000. Other
        // pages get 0, which is never compared because the next switch yields false for them.
        var maxTextLength = preferredPage switch
        {
            ContextualPopupPageIdentifier.QuickTranslate => hiddenMenuAvailable.IsHiddenMenuAvailable && readDeveloperOptions.QuickTranslateProMaxCharacterCount > 0
                ? readDeveloperOptions.QuickTranslateProMaxCharacterCount
                : proUserQuickTranslateMaxTextLength,
            ContextualPopupPageIdentifier.QuickWrite => hiddenMenuAvailable.IsHiddenMenuAvailable && readDeveloperOptions.QuickWriteProMaxCharacterCount > 0
                ? readDeveloperOptions.QuickWriteProMaxCharacterCount
                : proUserQuickWriteMaxTextLength,
            _ => 0
        };

        // Only users on pro access for the page's product are limited, so a non-pro user's text is
        // never too long here. Example: a pro Translate user with 12000 characters against a limit
        // of 10000 gives true.
        var isTextTooLongForContextualPopup = preferredPage switch
        {
            ContextualPopupPageIdentifier.QuickTranslate => currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.Translate) && info.Text.Length > maxTextLength,
            ContextualPopupPageIdentifier.QuickWrite => currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.Write) && info.Text.Length > maxTextLength,
            _ => false,
        };
        // The mode differs from AssistantShortcut only when the popup preference is on and the
        // text is too long.
        eventPublisher.Publish(new OpenedStatistic
        {
            Mode = instancePreferencesHandling.UseMiniDeepLOnShortcut
                    ? isTextTooLongForContextualPopup
                        ? OpenMode.IndependentMiniDeepLOnShortcutForProUser
                        : OpenMode.AssistantShortcut
                    : OpenMode.AssistantShortcut,
            Process = info.SourceAppName
        });

        if (isTextTooLongForContextualPopup)
        {
            logger.Info("Shortcut text is too long for pro user");
            // Logged and counted whether or not the popup preference is on.
            SendProLimitReachedStatistic(preferredPage, info.Text.Length);
        }

        if (instancePreferencesHandling.UseMiniDeepLOnShortcut && !isTextTooLongForContextualPopup)
        {
            // Places the popup 12 units left of and 15 units above the assistant's position.
            var x = info.X - 12;
            var y = info.Y - 15;
            displayContextualPopup.Show(new()
            {
                SourceText = info.Text,
                SourceAppName = info.SourceAppName,
                SourceProcessId = info.SourceProcessId,
                SourceApplicationWindowHandle = info.SourceApplicationWindowHandle,
                X = x,
                Y = y,
                Page = preferredPage,
                OpenType = ContextualPopupOpenType.Shortcut,
                WriteStyle = writeStyle
            });
        }
        else
        {
            // This branch runs when the popup preference is off or the text is too long. The
            // second filter reads the preference again at each activation, so the notification
            // fires only if the popup is enabled then and the text was too long. Take(1) ends the
            // subscription after the first activation that passes both filters.
            mainWindowActivationObserver
                .ObserveMainWindowActivation
                .Where(active => active)
                .Where(_ => instancePreferencesHandling.UseMiniDeepLOnShortcut & isTextTooLongForContextualPopup)
                .Take(1)
                .Subscribe(_ =>
                    {
                        eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.quickTranslate_textTooLong));
                    });
            // QuickWrite is rewritten in the app only when the user can access Write; every other
            // case, including QuickWrite without Write access, becomes a translation request.
            if (preferredPage is ContextualPopupPageIdentifier.QuickWrite &&
                currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Write))
            {
                var textTransformationRequest = CreateTranslationRequest(info.Text, info.SourceProcessId, info.SourceApplicationWindowHandle);
                await writeViewModel.PerformRewriteInAppAsync(textTransformationRequest, writeStyle);
            }
            else
            {
                var translateRequestSource = TranslateRequestSource.FromAssistantNonSpecialized;
                var textTransformationRequest =
                    CreateTranslationRequest(info.Text, info.SourceProcessId, info.SourceApplicationWindowHandle);
                await translationRequestHandler.HandleRequestAsync(textTransformationRequest, translateRequestSource);
            }

        }
    }

    private void SendProLimitReachedStatistic(ContextualPopupPageIdentifier preferredPage, int textLength)
    {
        // Only the QuickTranslate and QuickWrite pages produce a statistic; other pages publish
        // nothing.
        Statistic? statistic = preferredPage switch
        {
            ContextualPopupPageIdentifier.QuickTranslate => new MiniDeepLQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.QuickTranslateShortcutTextTooLongForApp, textLength),
            ContextualPopupPageIdentifier.QuickWrite => new MiniDeepLQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.QuickWriteShortcutTextTooLongForApp, textLength),
            _ => null
        };

        if (statistic is not null)
        {
            eventPublisher.Publish(statistic);
        }
    }

    /// <summary>
    /// Wraps the text with its source process and window in a shortcut text, then turns that into a
    /// transformation request; both the write and translate paths use it.
    /// </summary>
    private ITextTransformationRequest CreateTranslationRequest(string text, int sourceProcessId, nint sourceApplicationWindowHandle)
    {
        var shortcutText = shortcutTextFactory(sourceProcessId, sourceApplicationWindowHandle, text);
        return textTransformationRequestFactory(shortcutText);
    }
}
