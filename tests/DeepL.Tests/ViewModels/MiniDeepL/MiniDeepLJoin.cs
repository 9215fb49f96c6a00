using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using DeepL.Models.App;
using DeepL.Models.Browser;
using DeepL.Models.Configuration;
using DeepL.Models.Configuration.Types;
using DeepL.Models.ContextualPopup;
using DeepL.Models.Localization;
using DeepL.Models.FeatureGates;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Proxy;
using DeepL.Models.Redact;
using DeepL.Models.RequestHeader;
using DeepL.Models.Routing;
using DeepL.Models.Write;
using DeepL.Persistence.Option.Handling;
using DeepL.Rpc.Http;
using DeepL.Rpc.Interceptors;
using DeepL.Rpc.Ita.OneShot;
using DeepL.StandIn;
using DeepL.Utilities;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Text;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickTranslate;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.MiniDeepL.QuickWrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Copy;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Diff;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Replace;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;
using DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;
using DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb;
using DeepL.ViewModels.MiniDeepL.Statistics;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Theming;
using MrMeeseeks.ResXToViewModelGenerator;
using Newtonsoft.Json;

namespace DeepL.Tests.ViewModels.MiniDeepL;

// The MiniDeepL popup's view models joined as the container joins them (src/DeepL.DI), against the local stand-in server.
// Fakes only at the edges: the clipboard, pasting into the source program, the feature-usage database, the theme, and
// the windows the pages can open (null: not opened by these tests).
internal sealed class MiniDeepLJoin : IAsyncDisposable
{
    /// <summary>
    /// All pages of one join share this folder, so preferences set for one page are there for the
    /// next.
    /// </summary>
    private readonly string optionsDirectory = Directory.CreateTempSubdirectory("minideepl").FullName;
    /// <summary>
    /// A single background thread runs all scheduled work in order, as the dispatcher does.
    /// IsBackground keeps it from holding the test process open.
    /// </summary>
    private readonly EventLoopScheduler mainThread = new(start => new System.Threading.Thread(start) { IsBackground = true });

    public StandInServer Server { get; } = StandInServer.Start();
    public CurrentTextsViewModel Texts { get; } = new();
    public EventAggregator Events { get; } = new();
    public CurrentUser CurrentUser { get; }
    public CurrentUserFeatures CurrentUserFeatures { get; }
    public CurrentIdentity CurrentIdentity { get; }
    public InteractiveTextClient Client { get; }
    public Cultures Cultures { get; }
    public IHaveMainScheduler Main { get; }
    public RecordedFeatureUsage FeatureUsage { get; } = new();

    public MiniDeepLJoin()
    {
        var settings = JsonConvert.DeserializeObject<SettingsDto>(Server.CreateSettingsJson())!;
        var logger = NullLogger.Instance;
        var app = new FakeAppInfo(instanceId: Guid.Parse("6f1c3a52-8d1e-4a5b-9c4e-2b7d0e9f1a33"));
        var serverInformation = new ServerInformation(settings);
        CurrentUser = new CurrentUser(new UserFeaturesOverride(), serverInformation, logger);
        CurrentUserFeatures = new CurrentUserFeatures(logger, CurrentUser);
        CurrentIdentity = new CurrentIdentity(new DateTimeOffsetSource(), new NoSignIn(), logger, CurrentUser);
        var registry = new AppConfigurationRegistry(new AppConfigurationSettingTypeMapper());
        // With no storages the proxy handling sees only the defaults of the registry.
        var proxyHandling = new InstanceProxyHandling(registry, new AppConfiguration(logger,
            new AppConfigurationStorages(new AppConfigurationStoragesProvider { Storages = [] }, new AppConfigurationSourcePriority()),
            registry));
        var redactor = new Redactor(new Lazy<ICurrentIdentity>(CurrentIdentity), new Lazy<IAppInfo>(app));
        var traceDataBuffer = new TraceDataBuffer
        {
            DateTimeOffsetSource = new DateTimeOffsetSource(), Logger = logger, UrlLoggingFilter = new UrlLoggingFilter()
        };
        var httpClientBuilderStore = new HttpClientBuilderStore(configuration => new HttpClientBuild(configuration, proxyHandling,
            CurrentUser, new CommonRequestHeaderProvider(app),
            handler => new HttpClientAccessTokenDelegate(handler, CurrentIdentity),
            (userAgent, handler) => new HttpClientCustomUserAgentDelegate(handler, userAgent),
            (severity, handler) => new HttpClientLoggingDelegate(handler, severity, traceDataBuffer, redactor, logger, new RunMode(), serverInformation)));
        var routes = new RouteConfiguration(settings, new BaseRouteConfiguration(settings), app, new CultureParameterWorkaround(), new FakeCultureInfo());
        // Every feature gate is off, so URLs resolve as they do with no gate enabled.
        var urlResolverFactory = new UrlResolverFactory(new GatesOff(), new RegionalizedServiceMapper(routes), CurrentUser);
        Cultures = new Cultures(logger, Texts);
        Client = new InteractiveTextClient(serverInformation, () => new HttpClientBuilder(httpClientBuilderStore),
            CurrentUserFeatures, new NoDeveloperOptions(), urlResolverFactory)
        {
            Cultures = Cultures,
            InactiveSubscriptionChecker = new InactiveSubscriptionChecker(CurrentUserFeatures, new FakeAccountPreferences(), new NoWarning(), logger),
            Logger = logger,
            InteractiveTextClientCache = new InteractiveTextClientCache { DateTimeOffsetSource = new DateTimeOffsetSource() },
            InteractiveTextClientRequestFactory = new InteractiveTextClientRequestFactory { AppInfo = app }
        };
        Main = new MainThread(mainThread);
    }

    // A signed-in user of the free plan (the sign-in itself is not part of these tests).
    public void SignInFreeUser() =>
        CurrentUser.User = new User(Guid.NewGuid(), "", "free@user.example", "Free User", UserFeatures.OfflineDefault);

    // The popup window's view model for the request, as MiniDeepLDisplay creates it.
    public MiniDeepLViewModel OpenPopup(ContextualPopupRequest request, out MiniDeepLLogger logger)
    {
        // The logger is handed out so that the page helpers give the trackers the same logger as
        // the popup.
        logger = new MiniDeepLLogger(NullLogger.Instance, request);
        return new MiniDeepLViewModel(request, Texts, null!, logger,
            new MiniDeepLStatisticsSenderFactory(() => new MiniDeepLStatisticsSender(Events), () => new OnboardingMiniDeepLStatisticsSender(Events)));
    }

    public QuickTranslatePage QuickTranslate(string text, CultureInfo targetLanguage)
    {
        var request = new ContextualPopupRequest { SourceText = text, Page = ContextualPopupPageIdentifier.QuickTranslate };
        var popup = OpenPopup(request, out var logger);
        // The trackers and the view models need each other. These start as null and are read only
        // through the Lazy values in the trackers, after the assignments below.
        QuickTranslateTargetLanguageViewModel target = null!;
        QuickTranslateTranslationViewModel translation = null!;
        QuickTranslateMiniDeepLPageViewModel page = null!;
        var trackers = new QuickTranslateTrackerFactory(
            () => new QuickTranslateTracker
            {
                Logger = logger, EventPublisher = Events, FeatureUsageHistory = FeatureUsage,
                QuickTranslateTargetLanguageProvider = new Lazy<IQuickTranslateTargetLanguageProvider>(() => target),
                QuickTranslateRequestProvider = new Lazy<IQuickTranslateRequestProvider>(() => page),
                QuickTranslateTranslationProvider = new Lazy<IQuickTranslateTranslationProvider>(() => translation)
            },
            () => new OnboardingQuickTranslateTracker(logger, Events));
        var cultures = new CulturesViewModel(Cultures, new FakeCultureInfo(), Texts, Main, culture => new CultureViewModel(culture, Cultures, Texts, Main));
        // The target language the user picked last time: the first suggested one in the settings.
        var preferences = new InstancePreferencesHandling(OptionsRepositories.Open(optionsDirectory)) { Logger = NullLogger.Instance };
        // Set before the TargetLanguageProvider is built, so the provider starts with this
        // language as the suggested one.
        preferences.SuggestedTargetLanguagesForComprehension = [targetLanguage];
        var languages = new TargetLanguageProvider((culture, suggested) => new TargetLanguageViewModel(culture, suggested),
            preferences, cultures, Main, Texts);
        target = new QuickTranslateTargetLanguageViewModel(Texts, trackers, logger, popup, languages, Main)
        {
            TargetLanguageSearchViewModel = new TargetLanguageSearchViewModel()
        };
        translation = new QuickTranslateTranslationViewModel(Main, target, popup, logger, trackers, CurrentUser, CurrentUserFeatures,
            CurrentIdentity, Texts, new FakeAccountPreferences(), Client);
        page = new QuickTranslateMiniDeepLPageViewModel(Texts, Main, null!, CurrentUserFeatures, CurrentUser, null!, null!, popup,
            translation, Dialogs(), logger, trackers, null!);
        return new QuickTranslatePage(popup, page, translation, target);
    }

    public QuickWritePage QuickWrite(string text)
    {
        var request = new ContextualPopupRequest { SourceText = text, Page = ContextualPopupPageIdentifier.QuickWrite };
        var popup = OpenPopup(request, out var logger);
        // The same folder as the other pages, so a style stored once is there again for the next
        // QuickWrite page.
        var options = OptionsRepositories.Open(optionsDirectory);
        var statistics = new QuickWriteStatisticSender(Events);
        var rewrite = new RewriteService(logger, Client, Client, new RewriteCache(), statistics, CurrentIdentity);
        var styles = new WriteStyleSelectionViewModel(popup, Texts, new WriteStyleItemsProvider(new WriteStyleInfoProvider(Texts)),
            statistics, logger, new ContextualPopupPreferencesHandling(options));
        var editInDeepL = new EditInDeepLCommandViewModel(rewrite, null!, statistics,
            (process, window, source) => new QuickTranslateShortcutText(process, window, source), shortcut => new TextTransformationRequest(shortcut));
        var errors = new QuickWriteErrorViewModel(Texts, CurrentUser, popup, null!, CurrentUserFeatures, null!, rewrite, editInDeepL, Main,
            statistics, CurrentIdentity, null!, null!)
        {
            BlockedForLegalReasonsViewModel = new MiniDeepLBlockedForLegalReasonsViewModel(popup, null!) { CurrentTextsViewModel = Texts }
        };
        var clipboard = new RecordedClipboard();
        var paster = new RecordedPaster();
        var replace = new QuickWriteReplaceViewModel(logger, paster, Events, Texts, popup, rewrite,
            (process, window, source) => new QuickWriteShortcutText(process, window, source), shortcut => new TextTransformationRequest(shortcut),
            statistics, FeatureUsage);
        CulturesViewModel cultures = null!;
        cultures = new CulturesViewModel(Cultures, new FakeCultureInfo(), Texts, Main, culture => new CultureViewModel(culture, Cultures, Texts, Main));
        var page = new QuickWriteMiniDeepLPageViewModel(Texts, popup, Main, rewrite, errors, styles,
            new QuickWriteCopyViewModel(clipboard, logger, popup, rewrite, statistics), replace, CurrentUserFeatures, editInDeepL,
            Dialogs(), new WriteDiffer(new TextDiffer(), logger, new LightTheme()), statistics, CurrentUser, FeatureUsage, cultures);
        return new QuickWritePage(popup, page, rewrite, styles, errors, replace, clipboard, paster);
    }

    /// <summary>
    /// Opens a new repository on the shared folder on each call.
    /// </summary>
    private DialogConfigurationConfigurationHandling Dialogs() => new(OptionsRepositories.Open(optionsDirectory));

    // Waits (at most 10 s) until the view models, working on their main thread and the stand-in, reach the state.
    public static async Task Until(Func<bool> condition)
    {
        // Polls every 20 ms. The TimeoutException comes once waited passes 10000, at 10020 after
        // 501 delays, which is about 10 s plus the time spent checking.
        for (var waited = 0; !condition(); waited += 20)
        {
            if (waited > 10_000)
            {
                throw new TimeoutException("The view models did not reach the expected state.");
            }

            await Task.Delay(20);
        }
    }

    public async ValueTask DisposeAsync()
    {
        await Server.DisposeAsync();
        mainThread.Dispose();
    }

    public sealed record QuickTranslatePage(MiniDeepLViewModel Popup, QuickTranslateMiniDeepLPageViewModel Page,
        QuickTranslateTranslationViewModel Translation, QuickTranslateTargetLanguageViewModel TargetLanguage);

    public sealed record QuickWritePage(MiniDeepLViewModel Popup, QuickWriteMiniDeepLPageViewModel Page, RewriteService Rewrite,
        WriteStyleSelectionViewModel Styles, QuickWriteErrorViewModel Errors, QuickWriteReplaceViewModel Replace,
        RecordedClipboard Clipboard, RecordedPaster Paster);

    // The WPF dispatcher of the program: one thread that runs the view models' work in order.
    private sealed class MainThread(IScheduler scheduler) : IHaveMainScheduler
    {
        public IScheduler MainScheduler { get; } = scheduler;
    }

    // The user picks the language in the popup's drop-down.
    public static void Choose(QuickTranslateTargetLanguageViewModel target, CultureInfo language) =>
        target.ChosenTargetLanguage = target.PossibleLanguages.First(possible => possible.CultureInfo.Equals(language));

    public sealed class RecordedClipboard : IClipboardWriter
    {
        /// <summary>
        /// Holds the last text written, and is null until the first write.
        /// </summary>
        public string? Text { get; private set; }

        public Task<bool> WriteTextToClipboardAsync(string text)
        {
            Text = text;
            return Task.FromResult(true);
        }
    }

    // Pasting into the program the text was selected in (Win32 clipboard and key strokes in the program).
    public sealed class RecordedPaster : ITextPaster
    {
        public string? Pasted { get; private set; }

        public Task<bool> PasteAsync(TransformedTextInfo transformedTextInfo, ITextTransformationRequest transformationRequest, UserProduct usedProduct)
        {
            // Keeps only the text. The request and the product are ignored.
            Pasted = transformedTextInfo.Text;
            return Task.FromResult(true);
        }

        public Task WriteToClipboardAsync(TransformedTextInfo transformedTextInfo, ITextTransformationRequest transformationRequest, UserProduct usedProduct) =>
            Task.CompletedTask;
    }

    public sealed class RecordedFeatureUsage : IFeatureUsageHistory
    {
        /// <summary>
        /// Each read returns a new empty list, so adding to it changes nothing.
        /// </summary>
        public List<FeatureUsageHistoryItem> Records => [];
        public IObservable<Unit> ObserveRecordChanges => System.Reactive.Linq.Observable.Never<Unit>();

        /// <summary>
        /// Every recording reports success, and nothing is stored.
        /// </summary>
        public bool RecordUsage(Features feature) => true;

        public bool RecordUsage(string feature) => true;
        public bool DeleteAll() => true;
        public FeatureUsageHistoryItem GetUsageHistory(string feature) => null!;
    }

    private sealed class LightTheme : IUiThemeColors
    {
        public string MiniDeepLQuickWriteTextDifferenceColor => BaseColors.Green500;
        public string CefBackgroundColor => BaseColors.Gray50;
        public string TitlebarBackgroundColor => BaseColors.Gray100;
    }

    private sealed class GatesOff : IFeatureGatesManager
    {
        /// <summary>
        /// Every gate is reported off.
        /// </summary>
        public bool IsOn(FeatureGate featureGate) => false;
    }

    private sealed class NoSignIn : IOidcService
    {
        /// <summary>
        /// Signing in is not part of these tests, so every sign-in call throws.
        /// </summary>
        public Task<AuthorizationResult> AuthorizeAsync(AuthorizationInfo authorizationInfo, bool useExternalBrowser = false, System.Threading.CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<AuthorizationResult> LoginAsync(string username, System.Security.SecureString password, System.Threading.CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<RenewResult> RenewAsync(AccessToken currentAccessToken, RefreshToken refreshToken, System.Threading.CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<LogoutResult> LogoutAsync(RefreshToken refreshToken, bool useExternalBrowser = false, System.Threading.CancellationToken cancellationToken = default) => throw new NotSupportedException();
        /// <summary>
        /// Token data is never available.
        /// </summary>
        public string? GetRefreshTokenData(RefreshToken refreshToken, string type) => null;
        public string? GetAccessTokenData(AccessToken accessToken, string type) => null;
    }

    private sealed class NoWarning : IInactiveSubscriptionWarningPresenter
    {
        /// <summary>
        /// The inactive subscription warning must not come up in these tests, so reaching it
        /// throws.
        /// </summary>
        public Task<InactiveSubscriptionWarningAnswer> ShowWarningAsync() => throw new NotSupportedException();
    }
}
