using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Process;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Titlebar;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class BurgerMenuViewModelTests
{
    // The system browser and the clipboard: what the app hands them.
    private sealed class Shell : IProcessHelper, IClipboardWriter
    {
        public List<string> Opened { get; } = [];
        public string? Clipboard { get; private set; }

        public bool Open(string destination)
        {
            Opened.Add(destination);
            return true;
        }

        public bool OpenExternalWebsite(Uri uri) => Open(uri.AbsoluteUri);
        public bool OpenFolder(string directory) => throw new NotSupportedException();
        public bool OpenFolderOfFile(string filename) => throw new NotSupportedException();
        public bool OpenFile(string file) => throw new NotSupportedException();

        public Task<bool> WriteTextToClipboardAsync(string text)
        {
            Clipboard = text;
            return Task.FromResult(true);
        }
    }

    private sealed class NobodySignedIn : ICurrentUser, ICurrentUserFeatures, IHiddenMenuAvailable, IHaveMainScheduler
    {
        public IObservable<IUser> ObserveUserChanges => Observable.Never<IUser>();
        public IUser User => AnonymousUser.AnonymousOffline;
        public IObservable<UserFeatures> ObserveUserFeatureChanges => Observable.Never<UserFeatures>();
        public UserFeatures UserFeatures => UserFeatures.OfflineDefault;
        public bool IsHiddenMenuAvailable => false;
        public IScheduler MainScheduler => ImmediateScheduler.Instance;
    }

    // The main window's state (window position, tabs): only the open tab is read here, the text translator's.
    public class TranslatorTabOpen : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) =>
            targetMethod!.Name == "get_SelectedViewOpenedKind" ? ViewOpenedKind.TextTranslation : null;
    }

    [Fact]
    public void CopyShareLinkPrivacyAndSupportReachClipboardNotificationsAndBrowser()
    {
        var settings = new SettingsDto
        {
            Server = "live", Address = "https://www.translator.example", SupportRoute = "https://support.translator.example"
        };
        var baseRoutes = new BaseRouteConfiguration(settings);
        var routes = new RouteConfiguration(settings, baseRoutes, new FakeAppInfo(), new CultureParameterWorkaround(), new FakeCultureInfo());
        var events = new EventAggregator();
        var clickouts = new List<ClickoutStatistic>();
        events.Observe<ClickoutStatistic>().Subscribe(clickouts.Add);
        using var notifications = new NotificationsViewModel(events);
        var shell = new Shell();
        var nobody = new NobodySignedIn();
        var texts = new CurrentTextsViewModel();
        using var burgerMenu = new BurgerMenuViewModel(texts, nobody, DispatchProxy.Create<IMainWindowStateViewModel, TranslatorTabOpen>(),
            null!, new DisplayExternalSites(routes, baseRoutes, shell, events), null!, null!, null!, null!, null!, events, shell,
            baseRoutes, routes, nobody, nobody, nobody, null!, null!);

        burgerMenu.CopyShareLinkCommand.Execute(null);
        Assert.Equal("https://www.translator.example/app?utm_source=windows&utm_campaign=share-with-friends&utm_medium=menu-app", shell.Clipboard);
        Assert.Equal(texts.CurrentTexts.app_shareWithFriends_notification, Assert.Single(notifications.ObserveNotifications.FirstAsync().Wait()).Text);

        burgerMenu.ShowPrivacyCommand.Execute(null);
        burgerMenu.ShowSupportCommand.Execute(null);
        Assert.Equal(2, shell.Opened.Count);
        Assert.StartsWith("https://www.translator.example/en/privacy?windows_app_version=3.4.5&utm_source=windows&cid=", shell.Opened[0]);
        Assert.EndsWith("#section_11", shell.Opened[0]);
        Assert.StartsWith("https://support.translator.example/hc?utm_source=windows&cid=", shell.Opened[1]);
        Assert.EndsWith("&utm_medium=windows", shell.Opened[1]);
        Assert.Equal([ViewOpenedKind.TextTranslation, ViewOpenedKind.Desktop], clickouts.Select(clickout => clickout.ViewOpenedKind));
        Assert.Equal(shell.Opened, clickouts.Select(clickout => clickout.VisitedUrl!.FullPathWithQuery));
    }
}
