using System;
using System.IO;
using System.Linq;
using DeepL.Models.B2B;
using DeepL.Models.OnboardingWizard;
using DeepL.Models.Oidc;
using DeepL.Models.Session;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.MiniDeepL.Statistics;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.OnboardingWizard;
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.ViewModels.OnboardingWizard.TranslateShortcut;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Theming;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.OnboardingWizard;

public sealed class OnboardingWizardTests : IDisposable
{
    /// <summary>
    /// Each test gets its own options folder, deleted again in Dispose.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-onboarding-").FullName;
    private readonly CurrentTextsViewModel texts = new();
    private readonly EventAggregator events = new();

    private sealed class FirstRun : IIsFirstRunChecker
    {
        /// <summary>
        /// Always a first run, so only the policy decides whether the wizard is allowed.
        /// </summary>
        public bool IsFirstRun => true;
    }

    // The Quick Translate popup (WPF) the practice page opens.
    private sealed class Popup : IDisplayContextualPopup
    {
        public ContextualPopupRequest? Shown { get; private set; }
        /// <summary>
        /// The last request is recorded here instead of opening a window.
        /// </summary>
        public void Show(ContextualPopupRequest request) => Shown = request;
    }

    private OnboardingWizardUsageSpecification Usage(params string[] policies)
    {
        // Policies are given as "key=value" strings.
        var (configuration, registry) = TestAppConfiguration.Create(policies);
        return new OnboardingWizardUsageSpecification(new DialogConfigurationConfigurationHandling(OptionsRepositories.Open(directory)),
            new FirstRun(), new OnboardingWizardConfigurationHandling(configuration, registry), NullLogger.Instance, events);
    }

    private OnboardingTranslateShortcutPageViewModel ShortcutPage(CurrentUserFeatures features, Popup popup, Clock clock) =>
        new(popup, NullLogger.Instance, events, new ImmediateSchedulers(), new OnboardingWizardShortcutPressViewModel(clock, texts), features,
            new FakeCultureInfo(), Inert.Of<ISessionManager>())
        {
            CurrentTextsViewModel = texts, StatisticsTracker = new OnboardingStatisticsTracker(events)
        };

    [Fact]
    public void TheWizardOrdersItsPagesAndDoesNotOpenWhenThePolicyDisablesIt()
    {
        // The policy alone turns the wizard off, since everything else is equal in the second
        // call.
        Assert.False(Usage("onboarding.disabled=true").IsAllowed());
        Assert.True(Usage().IsAllowed());

        // A free user where free usage is blocked: the sign-in wall comes before the shortcut practice.
        var currentUser = new CurrentUser(new UserFeaturesOverride(), new ServerInformation(new SettingsDto { Server = "live" }), NullLogger.Instance)
        {
            User = TestUsers.Free
        };
        var features = new CurrentUserFeatures(NullLogger.Instance, currentUser);
        // For the free user, blocked free usage makes the block page visible, so it leads the
        // wizard.
        var (configuration, registry) = TestAppConfiguration.Create("free.app.usage.blocked=true");
        var usage = new B2BFreeUsageAllowedSpecification(new B2BAdminConfigurationHandling(configuration, registry), features);
        var accounts = new BlockAccountViewModelFactory(() => new BlockAnonymousAccountViewModel(texts),
            () => new BlockFreeAccountViewModel(Inert.Of<IHiddenMenuAvailable>(), currentUser, new ImmediateSchedulers(), texts),
            () => new BlockSubscriptionExpiredViewModel(texts));
        using var signIn = new BlockUsageContentViewModel(Inert.Of<IDisplayOidcLogin>(), accounts, texts, new ImmediateSchedulers(), events,
            usage, currentUser);
        var blockPage = new BlockUsageWizardPageViewModel(Inert.Of<IDisplayExternalSites>(), signIn, usage,
            Inert.Of<IDisplayClosePrompt>(), Inert.Of<IUiThemingViewModel>())
        {
            CurrentTextsViewModel = texts, StatisticsTracker = new OnboardingStatisticsTracker(events)
        };
        var shortcutPage = ShortcutPage(features, new Popup(), new Clock());
        var sorter = new OnboardingWizardPageSorter();
        // As OnboardingWizardPagesProvider hands them to the wizard: the visible ones, in order.
        var pages = new IOnboardingWizardPageViewModel[] { shortcutPage, blockPage }
            .Where(page => page.IsVisible).OrderBy(page => sorter.DetermineOrder(page.Identifier)).ToList();

        var wizard = new OnboardingWizardViewModel(pages, new OnboardingStatisticsTracker(events), Inert.Of<ISessionManager>())
        {
            CurrentTextsViewModel = texts
        };
        var closed = false;
        wizard.ObserveCloseSignals.Subscribe(_ => closed = true);
        Assert.Same(blockPage, wizard.CurrentPage);

        wizard.CurrentPage.OnShow();
        // Upgrading the user lifts the block, and the wizard moves to the next page without any
        // command.
        currentUser.User = TestUsers.Pro; // signed in through the sign-in window
        Assert.Same(shortcutPage, wizard.CurrentPage);

        // OnShow is called before Continue, just as the wizard shows each page.
        wizard.CurrentPage.OnShow();
        shortcutPage.ContinueCommand.Execute(null);
        // The shortcut page is the last one, so Continue closes the wizard.
        Assert.True(closed);
    }

    [Fact]
    public void CtrlCCInTimeOpensThePracticePopupWithThePracticeText()
    {
        var currentUser = new CurrentUser(new UserFeaturesOverride(), new ServerInformation(new SettingsDto { Server = "live" }), NullLogger.Instance);
        var popup = new Popup();
        // The test moves this clock forward by hand, so the time window does not depend on real
        // time.
        var clock = new Clock();
        var page = ShortcutPage(new CurrentUserFeatures(NullLogger.Instance, currentUser), popup, clock);
        var keys = page.ShortcutPressViewModel;

        // Too slow: the second C comes after the 1.5 s the shortcut may take.
        keys.ProcessKeyDown(Key.LeftCtrl);
        keys.ProcessKeyDown(Key.C);
        keys.ProcessKeyUp(Key.C);
        // 2 s is past the 1.5 s window, so the next C is not counted as part of the shortcut.
        clock.UtcNow += TimeSpan.FromSeconds(2);
        keys.ProcessKeyDown(Key.C);
        Assert.Null(popup.Shown);

        // Ctrl is released and pressed again, which starts a fresh attempt.
        keys.ProcessKeyUp(Key.LeftCtrl);
        keys.ProcessKeyDown(Key.LeftCtrl);
        keys.ProcessKeyDown(Key.C);
        keys.ProcessKeyUp(Key.C);
        // The clock has not moved, so the second C falls inside the window and the popup opens
        // with the page's practice text.
        keys.ProcessKeyDown(Key.C);
        Assert.Equal((OnboardingTranslateShortcutStep.Translated, page.InteractiveText), (page.CurrentStep, popup.Shown?.SourceText));
        Assert.StartsWith("Well done", page.InteractiveText);

        // The practice popup's Replace hands the translation back to the page instead of pasting into another program.
        var logger = new MiniDeepLLogger(NullLogger.Instance, popup.Shown!);
        var miniDeepL = new MiniDeepLViewModel(popup.Shown!, texts, null!, logger,
            new MiniDeepLStatisticsSenderFactory(() => null!, () => new OnboardingMiniDeepLStatisticsSender(events)));
        var trackers = new QuickTranslateTrackerFactory(() => null!, () => new OnboardingQuickTranslateTracker(logger, events));
        var replace = new QuickTranslateReplaceViewModelFactory(() => null!,
            () => new OnboardingQuickTranslateReplaceViewModel(trackers, miniDeepL, events, Inert.Of<IQuickTranslateTranslationProvider>())).Create(popup.Shown!);
        // The onboarding Replace moves the page on to the Replaced step.
        replace.ReplaceCommand.Execute(null);
        Assert.Equal(OnboardingTranslateShortcutStep.Replaced, page.CurrentStep);
    }

    /// <summary>
    /// The recursive delete also removes the option files written during the test.
    /// </summary>
    public void Dispose() => Directory.Delete(directory, recursive: true);
}
