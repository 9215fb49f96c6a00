using System;
using System.Reactive.Subjects;
using DeepL.Models.B2B;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.B2B;

public class BlockUsageTests
{
    // The main window (a WPF window in the program): its activation and the block state the listener sets on it.
    private sealed class MainWindow : IMainWindowActivationObserver, IMainWindowBlockStateToggler
    {
        /// <summary>
        /// Starts inactive; IsMainWindowActive reads the same value the test pushes.
        /// </summary>
        public BehaviorSubject<bool> Activation { get; } = new(false);
        public IObservable<bool> ObserveMainWindowActivation => Activation;
        public bool IsMainWindowActive => Activation.Value;
        /// <summary>
        /// Null means the state was never toggled, which differs from being toggled to false.
        /// </summary>
        public bool? Blocked { get; private set; }
        public void ToggleBlockState(bool isBlocked) => Blocked = isBlocked;
    }

    // The block window (WPF): how often it was opened.
    private sealed class BlockWindow : IDisplayBlockUsageView
    {
        public int Shown { get; private set; }
        /// <summary>
        /// The window never reports itself as showing.
        /// </summary>
        public bool IsShowing => false;
        public void Show() => Shown++;
    }

    private static CurrentUser NewCurrentUser() =>
        new(new UserFeaturesOverride(), new ServerInformation(new SettingsDto { Server = "live" }), NullLogger.Instance);

    /// <summary>
    /// Policies are "key=value" strings handed to TestAppConfiguration.Create.
    /// </summary>
    private static B2BFreeUsageAllowedSpecification Specification(CurrentUser currentUser, params string[] policies)
    {
        var (configuration, registry) = TestAppConfiguration.Create(policies);
        return new B2BFreeUsageAllowedSpecification(new B2BAdminConfigurationHandling(configuration, registry),
            new CurrentUserFeatures(NullLogger.Instance, currentUser));
    }

    [Fact]
    public void FreeUsageBlockedByPolicyBlocksAFreeAccountButNotAProOne()
    {
        var currentUser = NewCurrentUser();
        var mainWindow = new MainWindow();
        var blockWindow = new BlockWindow();
        using var listener = new BlockUsageListener(new ImmediateSchedulers(), currentUser, blockWindow,
            Inert.Of<IDisplayMainWindow>(), mainWindow, Specification(currentUser, "free.app.usage.blocked=true"),
            mainWindow, Inert.Of<IDisplayOnboardingWizard>());

        // A Pro account is set first and the window activated: neither may block. Then switching
        // to Free while the window is active blocks at once, since the schedulers run immediately.
        currentUser.User = TestUsers.Pro;
        mainWindow.Activation.OnNext(true);
        // Not even an unblock was sent: the block state stays null.
        Assert.Equal((0, null), (blockWindow.Shown, mainWindow.Blocked));

        currentUser.User = TestUsers.Free;
        Assert.Equal((1, true), (blockWindow.Shown, mainWindow.Blocked));
    }

    [Fact]
    public void TheBlockAddressesTheAccountInUse()
    {
        var texts = new CurrentTextsViewModel();
        var currentUser = NewCurrentUser();
        var factory = new BlockAccountViewModelFactory(() => new BlockAnonymousAccountViewModel(texts),
            () => new BlockFreeAccountViewModel(Inert.Of<DeepL.ViewModels.HiddenMenu.Display.IHiddenMenuAvailable>(), currentUser, new ImmediateSchedulers(), texts),
            () => new BlockSubscriptionExpiredViewModel(texts));
        // A signed-in account whose subscription carries the inactive warning must get the expired
        // view, not the free one.
        var expired = new User(Guid.NewGuid(), "", "user@stand-in.example", "User",
            UserFeatures.OfflineDefault with { Subscription = new() { HasInactiveSubscriptionWarning = true } });

        Assert.IsType<BlockAnonymousAccountViewModel>(factory.GetInstance(TestUsers.Anonymous));
        Assert.IsType<BlockFreeAccountViewModel>(factory.GetInstance(TestUsers.Free));
        Assert.IsType<BlockSubscriptionExpiredViewModel>(factory.GetInstance(expired));
        // A Pro account gets no block view at all.
        Assert.Null(factory.GetInstance(TestUsers.Pro));
    }
}
