using System;
using DeepL.Models.Browser;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Translator;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.DocTrans;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Speech.Display;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Browser;
using DeepL.ViewModels.Translator.Dto;
using DeepL.ViewModels.Write;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Tests.ViewModels.Browser;

// The Translator, Write and Document tabs below their views, joined as the container joins them; each bridge is bound
// to a recording page that has finished loading. What the tests never reach (dialogs, click-outs) is left out (null).
internal sealed class Tabs
{
    /// <summary>
    /// Each bridge writes its scripts to its own page, so a test reads one tab's traffic without
    /// the others'.
    /// </summary>
    public RecordingBrowser TranslatorPage { get; } = new();
    public RecordingBrowser WritePage { get; } = new();
    public RecordingBrowser DocTransPage { get; } = new();
    public FakeMainWindow Window { get; } = new();
    public QuietApp App { get; }
    public EventAggregator Events { get; } = new();
    public TextTranslatorBridge TranslatorBridge { get; }
    public TextTranslatorViewModel Translator { get; }
    public TranslationRequestHandler TranslationRequests { get; }
    public WriteBridge WriteBridge { get; }
    public WriteViewModel Write { get; }
    public DocTransBridge DocTransBridge { get; }
    public DocTransViewModel DocTrans { get; }

    public Tabs(IUser user, ITextPaster? textPaster = null, TextTranslatorStore? translatorStore = null,
        ISpeechPlayer? speechPlayer = null, IFeatureIntroductionDisplayTrigger? introduction = null)
    {
        // One object stands in for many of the services the constructors take, so it is passed
        // wherever one of those interfaces is asked for.
        App = new QuietApp(user);
        var logger = NullLogger.Instance;
        var texts = new CurrentTextsViewModel();
        var cultures = new Cultures(logger, texts);
        var settings = new SettingsDto { Server = "live", Address = "https://www.translator.example" };
        var culture = new FakeCultureInfo();
        var baseRoutes = new BaseRouteConfiguration(settings);
        var server = new ServerInformation(settings);
        var noHiddenMenu = new NoHiddenMenu();
        var developerOptions = new NoDeveloperOptions();
        var scriptFormatter = new FunctionScriptFormatter { Logger = logger };
        // Both view models take a Lazy of the other. These captured variables are assigned only
        // after each view model exists, so neither constructor may read the other's Value. Reading
        // it earlier would throw a NullReferenceException.
        Lazy<TextTranslatorViewModel>? translator = null;
        Lazy<WriteViewModel>? write = null;

        // Built first because the translator bridge takes a Lazy over this one.
        DocTransBridge = new DocTransBridge(Events, cultures, App, App, new NoScreenCapture(), App, null!, App, null!, null!, null!,
                textPaster!, null!, null!, null!, Window.Manager, App, null!, null!, null!, Window, Window)
            { JavaScriptLogger = App, Logger = logger, FunctionScriptFormatter = scriptFormatter, UiTestManager = App, FeatureUsageHistory = null! };
        // textPaster and translatorStore stay null unless a test passes them, so tests without
        // them must not reach pasting or saving.
        TranslatorBridge = new TextTranslatorBridge(App, App, null!, new NoScreenCapture(), Window.Manager, cultures, App, App, null!, App,
                null!, null!, null!, null!, null!, null!, translatorStore!, new Lazy<DeepL.ViewModels.DocTrans.Bridge.IDocTransBridge>(() => DocTransBridge),
                null!, Events, textPaster!, null!, new Lazy<IInactiveSubscriptionChecker>(() => App), App,
                state => new TranslatorStateDto(state, new TextTranslationLanguageMapper()), null!, Window, Window)
            {
                // With no player passed, the Lazy yields null.
                AccountPreferencesHandling = new FakeAccountPreferences(), TranslationHistoryHandling = null!,
                SpeechPlayer = new Lazy<ISpeechPlayer>(() => speechPlayer!),
                JavaScriptLogger = App, Logger = logger, FunctionScriptFormatter = scriptFormatter, UiTestManager = App, FeatureUsageHistory = null!
            };
        WriteBridge = new WriteBridge(Events, cultures, App, App, new NoScreenCapture(), Window.Manager, App, null!, App, null!, null!, null!,
                textPaster!, null!, null!, null!, App, null!, null!, null!, Window, Window)
            {
                InactiveSubscriptionChecker = App,
                JavaScriptLogger = App, Logger = logger, FunctionScriptFormatter = scriptFormatter, UiTestManager = App, FeatureUsageHistory = null!
            };
        // The views bind each bridge to its browser.
        DocTransBridge.BindToBrowser(DocTransPage);
        TranslatorBridge.BindToBrowser(TranslatorPage);
        WriteBridge.BindToBrowser(WritePage);

        // The write Lazy reads the captured variable, which is set only after Write below is
        // built.
        Translator = new TextTranslatorViewModel(
            new TextTranslatorRouteConfiguration(settings, culture, new CultureParameterWorkaround(), baseRoutes, server, noHiddenMenu, logger, new FakeAppInfo()),
            developerOptions, texts, App, App, App, null!, App, TranslatorBridge, textPaster!, Window.Manager, logger, Events, Window.Manager,
            new Lazy<DeepL.ViewModels.Write.Bridge.IWriteViewModel>(() => write!.Value), null!,
            introduction ?? CallRecorder.Create<IFeatureIntroductionDisplayTrigger>());
        translator = new Lazy<TextTranslatorViewModel>(() => Translator);
        Write = new WriteViewModel(
            new WriteRouteConfiguration(settings, culture, new CultureParameterWorkaround(), baseRoutes, server, noHiddenMenu, logger, new FakeAppInfo()),
            developerOptions, texts, App, App, App, null!, App, WriteBridge, textPaster!, Window.Manager, logger, Events, Window.Manager,
            new Lazy<DeepL.ViewModels.Translator.Bridge.ITextTranslatorViewModel>(() => translator.Value), null!);
        write = new Lazy<WriteViewModel>(() => Write);
        DocTrans = new DocTransViewModel(
            new DocTransRouteConfiguration(settings, culture, new CultureParameterWorkaround(), baseRoutes, server, noHiddenMenu, logger, new FakeAppInfo()),
            developerOptions, texts, App, App, App, null!, App, null!, Events, new FileSystem(_ => null!), Window.Manager, DocTransBridge, null!);
        // Text from other programs enters through this handler, which passes it on to Translator.
        TranslationRequests = new TranslationRequestHandler(Translator);
    }

    /// <summary>
    /// Given to every route configuration so that no hidden-menu option applies.
    /// </summary>
    private sealed class NoHiddenMenu : DeepL.ViewModels.HiddenMenu.Display.IHiddenMenuAvailable
    {
        public bool IsHiddenMenuAvailable => false;
    }
}
