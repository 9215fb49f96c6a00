using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Events;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.FeatureIntroduction.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.MainWindow.Titlebar;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.About;

// The burger menu's "About DeepL" shows the About page as the main window's overlay (MainWindowStateViewModel), and
// its close button clears the overlay again.
public sealed class AboutOverlayTests
{
    internal sealed class NobodySignedIn : ICurrentUser, ICurrentUserFeatures, IHiddenMenuAvailable, IHaveMainScheduler
    {
        public IObservable<IUser> ObserveUserChanges => Observable.Never<IUser>();
        public IUser User => AnonymousUser.AnonymousOffline;
        public IObservable<UserFeatures> ObserveUserFeatureChanges => Observable.Never<UserFeatures>();
        public UserFeatures UserFeatures => UserFeatures.OfflineDefault;
        public bool IsHiddenMenuAvailable => false;
        public IScheduler MainScheduler => ImmediateScheduler.Instance;
    }

    // The assistant's feature introduction bubble: an overlay hides it.
    internal sealed class IntroductionBubble : IDisplayAssistantFeatureIntroduction
    {
        /// <summary>
        /// Counts Hide calls, so the test can check that the overlay hid the bubble exactly once.
        /// </summary>
        public int Hidden { get; private set; }
        public void Show() { }
        public void Hide() => Hidden++;
    }

    [Fact]
    public void TheBurgerMenusAboutRequestShowsTheOverlayAndClosingItClearsIt()
    {
        var nobody = new NobodySignedIn();
        var events = new EventAggregator();
        var bubble = new IntroductionBubble();
        var (configuration, registry) = TestAppConfiguration.Create();
        var state = new MainWindowStateViewModel(Inert.Of<IWindowConfigurationHandling>(), nobody, nobody, events,
            new MainWindowTabSelector(nobody), bubble, registry, configuration);
        using var manageMainWindow = new ManageMainWindow();
        var pages = new List<MainWindowPage>();
        manageMainWindow.ObserveMainWindowPageSwitchRequest.Subscribe(pages.Add);
        // Only the dependencies that the About command reaches are real. The null! ones are not
        // touched by this path.
        using var burgerMenu = new BurgerMenuViewModel(new CurrentTextsViewModel(), nobody, state, null!, null!, null!, manageMainWindow,
            null!, null!, null!, events, null!, null!, null!, nobody, nobody, nobody, null!, null!);

        burgerMenu.ShowAboutCommand.Execute(null);

        // Selecting the overlay must also mark it as shown.
        Assert.Equal((MainWindowOverlay.About, true), (state.SelectedOverlay, state.IsOverlayShown));
        // pages[^1] is the latest page switch request.
        Assert.Equal(MainWindowPage.About, pages[^1]);
        Assert.Equal(1, bubble.Hidden);

        // The overlay's close button.
        state.SelectedOverlay = MainWindowOverlay.None;

        // Clearing the selection alone hides the overlay; no separate flag is set.
        Assert.False(state.IsOverlayShown);
    }
}
