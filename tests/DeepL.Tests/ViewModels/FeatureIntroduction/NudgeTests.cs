using System;
using System.IO;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OnboardingWizard;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Session;
using DeepL.Persistence.Option.Handling;
using DeepL.Tests.ViewModels.Browser;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.FeatureIntroduction.Display;
using DeepL.ViewModels.Installer;
using Xunit;

namespace DeepL.Tests.ViewModels.FeatureIntroduction;

/// <summary>
/// Every settings object here reopens the same folder, so each Settings() or CreateTrigger call
/// acts as a new start reading what earlier ones saved.
/// </summary>
public sealed class NudgeTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-nudge-").FullName;

    // The introduction window (WPF): how often it was opened.
    private sealed class IntroductionWindow : IDisplayAssistantFeatureIntroduction
    {
        public int Shown { get; private set; }
        public void Show() => Shown++;
        public void Hide() { }
    }

    private sealed class FirstRun(bool isFirstRun) : IIsFirstRunChecker
    {
        public bool IsFirstRun => isFirstRun;
    }

    private sealed class B2BUsage(bool allowed) : IB2BAppUsageSpecification
    {
        public bool IsAllowed() => allowed;
    }

    // The settings file of this run, reopened as at each start.
    private DialogConfigurationConfigurationHandling Settings() => new(OptionsRepositories.Open(directory));

    /// <summary>
    /// The policies go into the test app configuration; "onboarding.disabled=true" turns the
    /// introduction off.
    /// </summary>
    private (FeatureIntroductionDisplayTrigger Trigger, IntroductionWindow Window) CreateTrigger(bool firstRun, bool b2bAllowed = true, params string[] policies)
    {
        var (configuration, registry) = TestAppConfiguration.Create(policies);
        var window = new IntroductionWindow();
        var trigger = new FeatureIntroductionDisplayTrigger
        {
            DisplayAssistantFeatureIntroduction = window,
            FeatureIntroductionUsageSpecification = new FeatureIntroductionUsageSpecification(Settings())
            {
                OnboardingWizardConfigurationHandling = new OnboardingWizardConfigurationHandling(configuration, registry),
                IsFirstRunChecker = new FirstRun(firstRun),
                B2BAppUsageSpecification = new B2BUsage(b2bAllowed)
            }
        };
        return (trigger, window);
    }

    [Fact]
    public void TheAssistantNudgeShowsOnceAndIsRememberedAsShown()
    {
        // Building the view model shows the nudge and saves it as shown; the second build reads
        // that back.
        Assert.True(new AssistantNudgeViewModel(Inert.Of<ISessionManager>(), Settings()).IsNudgeVisible);

        // Next start
        Assert.False(new AssistantNudgeViewModel(Inert.Of<ISessionManager>(), Settings()).IsNudgeVisible);
    }

    [Fact]
    public void TheAssistantIntroductionShowsOnceAcrossStarts()
    {
        var (trigger, window) = CreateTrigger(firstRun: true);
        // The page becoming ready fires the trigger; the direct Trigger() that follows must not
        // open a second window.
        new Tabs(AnonymousUser.AnonymousOffline, introduction: trigger).TranslatorBridge.OnPageReady(); // the translator page is ready
        trigger.Trigger();
        // Not a first run and the state already Completed: nothing shows.
        var (nextStart, nextStartWindow) = CreateTrigger(firstRun: false);
        new Tabs(AnonymousUser.AnonymousOffline, introduction: nextStart).TranslatorBridge.OnPageReady();

        Assert.Equal((1, 0), (window.Shown, nextStartWindow.Shown));
        Assert.Equal(FeatureIntroductionState.Completed, Settings().FeatureIntroductionState);
    }

    [Fact]
    public void ABlockedAppPostponesTheIntroductionAndThePolicyCancelsIt()
    {
        var (blocked, blockedWindow) = CreateTrigger(firstRun: true, b2bAllowed: false);
        // A blocked app shows nothing but leaves the state open, so a later start that is not a
        // first run still shows it once.
        blocked.Trigger();
        var (later, laterWindow) = CreateTrigger(firstRun: false);
        later.Trigger();
        Assert.Equal((0, 1), (blockedWindow.Shown, laterWindow.Shown));

        // Reset, so the policy case starts as if the introduction had never shown.
        Settings().FeatureIntroductionState = FeatureIntroductionState.Unknown;
        var (disabled, disabledWindow) = CreateTrigger(firstRun: true, b2bAllowed: true, "onboarding.disabled=true");
        disabled.Trigger();
        // The policy both hides the window and marks the introduction Completed, so no later start
        // offers it.
        Assert.Equal((0, FeatureIntroductionState.Completed), (disabledWindow.Shown, Settings().FeatureIntroductionState));
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);
}
