using System;
using System.IO;
using System.Linq;
using DeepL.Models.Localization;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Process;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.DocTrans;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

public sealed class PromotionBannerTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("banner-").FullName;

    [Fact]
    public void TheDocumentTabsClosedBannerStaysHiddenForSevenDaysAndItsLinkOpensTheProPage()
    {
        var settings = new SettingsDto { Server = "live", Address = "https://www.translator.example" };
        var baseRoutes = new BaseRouteConfiguration(settings);
        var routes = new RouteConfiguration(settings, baseRoutes, new FakeAppInfo(), new CultureParameterWorkaround(), new FakeCultureInfo());
        var browser = CallRecorder.Create<IProcessHelper>();
        var events = new EventAggregator();
        // A fixed clock makes the seven-day arithmetic exact.
        var clock = new Clock { UtcNow = new DateTimeOffset(2026, 12, 1, 9, 0, 0, TimeSpan.Zero) };
        var logger = NullLogger.Instance;
        var anonymous = new CurrentUser(new UserFeaturesOverride(), new ServerInformation(settings), logger);
        var texts = new CurrentTextsViewModel();
        // The document tab's banner as DocTransWebViewContext gets it from the container, on the settings file.
        DocumentTranslatePromotionBannerViewModel Start() => new(texts, new CurrentUserFeatures(logger, anonymous),
            new CurrentIdentity(clock, Inert.Of<IOidcService>(), logger, anonymous), new ImmediateSchedulers(),
            new DialogConfigurationConfigurationHandling(OptionsRepositories.Open(directory)),
            new DisplayExternalSites(routes, baseRoutes, browser, events), clock, events);

        using var banner = Start();
        Assert.True(banner.IsPromotionBannerVisible);
        Assert.Equal(texts.CurrentTexts.try_pro_for_free, banner.PromotionHyperlinkText);

        banner.OpenProCommand.Execute(null);
        var opened = (string)CallRecorder.Of(browser).CallsOf(nameof(IProcessHelper.Open)).Single()[0]!;
        // The link is the configured address plus the locale path and tracking query, such as the
        // campaign checked below.
        Assert.StartsWith("https://www.translator.example/en/windows/pro?", opened);
        Assert.Contains("utm_campaign=document_tab_top_bar", opened);

        // Closing stores the dismissal time in the settings file, so later starts read it.
        banner.OnCloseCommand.Execute(null);
        Assert.False(banner.IsPromotionBannerVisible);

        // One minute short of seven days, the banner stays hidden.
        clock.UtcNow += TimeSpan.FromDays(7) - TimeSpan.FromMinutes(1); // the next start, within the dismiss period
        using (var nextStart = Start())
        {
            Assert.False(nextStart.IsPromotionBannerVisible);
        }

        // At exactly seven days after closing, the banner shows again, so the period ends
        // inclusively at seven days.
        clock.UtcNow += TimeSpan.FromMinutes(1);
        using var afterwards = Start();
        Assert.True(afterwards.IsPromotionBannerVisible);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);
}
