using System.Globalization;
using DeepL.Models.Localization;
using DeepL.Utilities.Culture;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class RouteConfigurationTests
{
    private sealed class HiddenMenu(bool available) : IHiddenMenuAvailable
    {
        public bool IsHiddenMenuAvailable => available;
    }

    /// <summary>
    /// All three configurations get the same settings and culture objects, so a later culture
    /// change reaches each of them.
    /// </summary>
    private static (TextTranslatorRouteConfiguration, WriteRouteConfiguration, DocTransRouteConfiguration) Create(
        SettingsDto settings, ICurrentCultureInfo culture, bool hiddenMenuAvailable)
    {
        var baseRoutes = new BaseRouteConfiguration(settings);
        var cultureParameter = new CultureParameterWorkaround();
        var server = new ServerInformation(settings);
        var hiddenMenu = new HiddenMenu(hiddenMenuAvailable);
        var logger = NullLogger.Instance;
        var app = new FakeAppInfo();
        return (new TextTranslatorRouteConfiguration(settings, culture, cultureParameter, baseRoutes, server, hiddenMenu, logger, app),
            new WriteRouteConfiguration(settings, culture, cultureParameter, baseRoutes, server, hiddenMenu, logger, app),
            new DocTransRouteConfiguration(settings, culture, cultureParameter, baseRoutes, server, hiddenMenu, logger, app));
    }

    [Fact]
    public void PageUrlsAreTheAddressWithTheCurrentUiLocaleThePageAndTheAppVersion()
    {
        var culture = new FakeCultureInfo("pt-BR");
        var (translator, write, docTrans) = Create(
            new SettingsDto { Server = "live", Address = "https://www.translator.example", AddressFull = "https://other.example/t" },
            culture, hiddenMenuAvailable: true);

        // The locale is taken as pt-BR, and 3.4.5 is the version FakeAppInfo reports.
        Assert.Equal("https://www.translator.example/pt-BR/translator-windows?windows_app_version=3.4.5",
            translator.TextTranslatorPageUrl.FullPathWithQuery);
        Assert.Equal("https://www.translator.example/pt-BR/write-windows?windows_app_version=3.4.5",
            write.WritePageUrl.FullPathWithQuery);

        // The culture changes after construction, so URLs read the culture when they are accessed.
        // de-DE appears as "de", unlike pt-BR.
        culture.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
        Assert.Equal("https://www.translator.example/de/document-translator-windows?windows_app_version=3.4.5",
            docTrans.DocTransPageUrl.FullPathWithQuery);
        Assert.False(translator.HasErrors);

        // The live server never takes the hidden menu's full address.
        Assert.Null(translator.FullTextTranslatorPageUrl);
    }

    [Fact]
    public void FullAddressReplacesThePageOnlyWithTheHiddenMenuOnAServerOtherThanLive()
    {
        // The trailing slash on Address must not double in page URLs. An empty write address
        // yields no full write URL.
        var settings = new SettingsDto
        {
            Server = "test", Address = "https://www.translator.example/",
            AddressFull = "https://branch.translator.example/translator?x=1", WriteAddressFull = ""
        };

        var (translator, write, _) = Create(settings, new FakeCultureInfo("pt-BR"), hiddenMenuAvailable: true);
        Assert.Equal("https://branch.translator.example/translator?x=1", translator.FullTextTranslatorPageUrl!.FullPathWithQuery);
        Assert.Null(write.FullWritePageUrl);

        // Same settings without the hidden menu: no full address, even on a non-live server.
        var (withoutHiddenMenu, _, _) = Create(settings, new FakeCultureInfo("pt-BR"), hiddenMenuAvailable: false);
        Assert.Null(withoutHiddenMenu.FullTextTranslatorPageUrl);
    }
}
