using System;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reactive.Concurrency;
using System.Reflection;
using System.Threading.Tasks;
using DeepL.Models.App;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Persistence;
using DeepL.Persistence.Option;
using DeepL.Utilities;
using DeepL.Utilities.Culture;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Translator.Bridge;

namespace DeepL.Tests;

// Stand-ins several test files share. A fake only one test uses stays in that test's file.

// The running program's version and identity (read from the assembly and the registry in the program).
internal sealed class FakeAppInfo(string version = "3.4.5", Guid instanceId = default, string osVersion = "10.0") : IAppInfo, IAppInfoViewModel
{
    /// <summary>
    /// Version.Parse throws on a string that is not "major.minor[.build[.revision]]".
    /// SemanticVersion gives the string exactly as passed.
    /// </summary>
    public Version Version { get; } = Version.Parse(version);
    public string SemanticVersion => version;
    /// <summary>
    /// Left out, the instance id is Guid.Empty.
    /// </summary>
    public Guid InstanceId => instanceId;
    public string OsVersion => osVersion;
    /// <summary>
    /// Publishing the statistics does nothing here.
    /// </summary>
    public void PublishInstalledStatistic() { }
    public void PublishReinstalledStatistic() { }
}

// The UI culture (WPF-bound in the program); settable as the language preference changes it.
internal sealed class FakeCultureInfo(string culture = "en-US", string osCulture = "en-US") : ICurrentCultureInfo
{
    /// <summary>
    /// GetCultureInfo throws CultureNotFoundException for an unknown name. It returns a shared
    /// read-only culture, so tests replace it rather than change it.
    /// </summary>
    public CultureInfo CurrentCulture { get; set; } = CultureInfo.GetCultureInfo(culture);
    public CultureInfo OsCulture { get; } = CultureInfo.GetCultureInfo(osCulture);
}

// The app's data folders and files, all in one temporary folder.
internal sealed class TempAppSpecificPaths(string root) : IAppSpecificPaths, IAppSpecificPathsViewModel
{
    /// <summary>
    /// The executable and both app data folders are the root itself. Nothing here creates or
    /// deletes folders; the caller owns root.
    /// </summary>
    public string ExecutableDirectory => root;
    public string DeepLAppDataDirectory => root;
    public string DeepLLocalAppDataDirectory => root;
    public string DeepLLocalAppDataZeroInstallMigrationFlagFile => Path.Combine(root, "0install-migrated");
    public string DefaultZeroInstallDirectory => Path.Combine(root, "0install");
    public string UserSettingsFile => Path.Combine(root, "UserSettings.json");
    public string DefaultCacheDirectory => Path.Combine(root, "cache");
    public string RoamingCacheDirectory => Path.Combine(root, "roaming-cache");
    public string CefSharpLogFile => Path.Combine(root, "cef.log");
    public string DeveloperOptionsFile => Path.Combine(root, "developer-options.json");
    public string HiddenMenuFolder => Path.Combine(root, "HiddenMenu");
    /// <summary>
    /// This file sits inside HiddenMenuFolder, which is not created here.
    /// </summary>
    public string HiddenMenuEnvironmentConfigFile => Path.Combine(HiddenMenuFolder, "environments.json");
    public string FeatureGatesDatabaseFile => Path.Combine(root, "feature-gates.db");
    public string FeatureUsageHistoryDatabaseFile => Path.Combine(root, "feature-usage-history.db");
    public string TranslationHistoryConsentFile => Path.Combine(root, "translation-history-consent.db");
    public string StatsigStorageDirectory => Path.Combine(root, "statsig");
    public string LocalOidcDiscoveryFile => Path.Combine(root, "oidc-discovery.json");
    public string LocalOidcDiscoveryTestFile => Path.Combine(root, "oidc-discovery-test.json");
}

// The developer options file of the hidden menu does not exist here.
internal sealed class NoDeveloperOptions : IReadDeveloperOptions
{
    /// <summary>
    /// Every option is empty, false, null or zero. A test needing a real interval, limit or route
    /// needs its own fake.
    /// </summary>
    public ImmutableList<Tuple<string, string>> TranslatorUrlQueryParameters => [];
    public ImmutableList<Tuple<string, string>> WriteUrlQueryParameters => [];
    public ImmutableList<Tuple<string, string>> DocTransUrlQueryParameters => [];
    public bool GrpcDebugLogging => false;
    public bool ActivityDebugLogging => false;
    public string? BetaChannelRoute => null;
    public string? JiraRoute => null;
    public string TestBrowserAuthentication => "";
    public string XDeepLOptions => "";
    public int TranslationHistoryMinItemCount => 0;
    public TimeSpan SessionIdUpdateInterval => TimeSpan.Zero;
    public TimeSpan AbExperimentsUpdateInterval => TimeSpan.Zero;
    public int QuickTranslateProMaxCharacterCount => 0;
    public int QuickWriteProMaxCharacterCount => 0;
    public bool UseInternalBrowserForOidc => false;
    public bool SimulateCefError => false;
}

// The account preferences (settings file) of a user; whether the inactive-subscription window was shown.
internal sealed class FakeAccountPreferences : IAccountPreferencesHandling
{
    public bool HasInactiveSubscriptionWindowBeenShown { get; set; }
    public Guid ActiveGlossaryId { get; set; }
}

internal static class OptionsRepositories
{
    // The settings file repository as the container makes it, on the settings file in the folder.
    public static OptionsRepository Open(string directory)
    {
        var logger = NullLogger.Instance;
        // Each path gets its own FileStreamProvider, and all files live in the given folder.
        var repository = new OptionsRepository(
            new TempAppSpecificPaths(directory),
            path => new FileStreamProvider(path),
            new JsonPersistenceSerializer(logger),
            new FakeAppInfo(),
            logger);
        repository.Initialize(); // as the container does
        return repository;
    }
}

// The system clock, set by the test.
internal sealed class Clock : IDateTimeOffsetSource
{
    /// <summary>
    /// The clock starts at the Unix epoch and moves only when a test sets it.
    /// </summary>
    public DateTimeOffset UtcNow { get; set; } = DateTimeOffset.UnixEpoch;
    /// <summary>
    /// Local time is the UTC value with a zero offset, so results do not depend on the machine's
    /// time zone.
    /// </summary>
    public DateTimeOffset Now => UtcNow;
}

// The UI dispatcher and the background threads, run in place so a test sees each step's effect at once.
internal sealed class ImmediateSchedulers : IHaveMainScheduler, IHaveBackgroundScheduler
{
    /// <summary>
    /// ImmediateScheduler runs work on the calling thread before Schedule returns.
    /// </summary>
    public IScheduler MainScheduler => ImmediateScheduler.Instance;
    public IScheduler BackgroundScheduler => ImmediateScheduler.Instance;
}

// The browser pages and Windows settings the view models open: nothing is opened here.
internal sealed class NoExternalSites : IDisplayExternalSites
{
    public void ShowPasswordForgottenPage(ViewOpenedKind fromView) { }
    public void ShowProSite(UtmCampaign utmCampaign, ViewOpenedKind fromView) { }
    public void ShowWriteProSite(UtmCampaign utmCampaign, ViewOpenedKind fromView) { }
    public void ShowPrivacyPolicySite(ViewOpenedKind fromView) { }
    public void ShowExternalSite(string url, ViewOpenedKind openKind, bool isRelative = false, bool ignoreWhitelist = false, UtmCampaign? utmCampaign = null) { }
    public void ShowExternalSite(IUrl target, ViewOpenedKind fromView = ViewOpenedKind.Unknown, bool isRelative = false, bool ignoreWhitelist = false, UtmCampaign? utmCampaign = null) { }
    public void ShowAccountPage(ViewOpenedKind fromView) { }
    public void ShowAccountPage(string relativePath, ViewOpenedKind fromView) { }
    public void ShowAccountPage(UtmCampaign utmCampaign, ViewOpenedKind fromView) { }
    public void ShowSupportSite(ViewOpenedKind fromView) { }
    public void ShowSupportSite(string relativePath, ViewOpenedKind fromView) { }
    public void ShowSalesSite(ViewOpenedKind fromView) { }
    public void ShowTranslatorSettingsPage(ViewOpenedKind fromView) { }
    public void ShowWindowsSettingsPage(WindowsSettingsPage page) { }
    public void ShowRestrictedTerritoriesSite(ViewOpenedKind fromView) { }
}

// The translator web page behind its JavaScript bridge: keeps the first argument of every call, by method name.
public class TranslatorPage : DispatchProxy
{
    /// <summary>
    /// Calls must come one at a time, because the dictionary is not locked.
    /// </summary>
    public Dictionary<string, List<object?>> Calls { get; } = [];

    /// <summary>
    /// DispatchProxy needs this class to stay public-derivable (not sealed) with a parameterless
    /// constructor.
    /// </summary>
    public static ITextTranslatorBridge Create() => DispatchProxy.Create<ITextTranslatorBridge, TranslatorPage>();

    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
    {
        if (!Calls.TryGetValue(targetMethod!.Name, out var calls))
        {
            Calls[targetMethod.Name] = calls = [];
        }

        // Only the first argument is kept. A null entry means either a parameterless call or a
        // null first argument.
        calls.Add(args is { Length: > 0 } ? args[0] : null);
        // A Task method gets a completed task; every other method gets null.
        return targetMethod.ReturnType == typeof(Task) ? Task.CompletedTask : null;
    }
}

// Stands in for the Windows registry: one key per name, values in memory.
internal sealed class InMemoryRegistry : IRegistryManager
{
    /// <summary>
    /// Keys are found by name only, so one name in two registry spaces is one key, and it keeps the
    /// space it was first asked for with.
    /// </summary>
    private readonly Dictionary<string, KeyInfo> keys = new();
    public IEnumerable<IRegistryKeyInfo> All => keys.Values;
    /// <summary>
    /// Get makes the key info on the first ask but no key. OpenKey gives null until CreateOrOpenKey
    /// has run.
    /// </summary>
    public IRegistryKeyInfo Get(string name, RegistrySpace space = RegistrySpace.CurrentUser)
        => keys.TryGetValue(name, out var key) ? key : keys[name] = new KeyInfo(name, space);
    /// <summary>
    /// The space is ignored when removing.
    /// </summary>
    public void Remove(string name, RegistrySpace space = RegistrySpace.CurrentUser) => keys.Remove(name);
    public IRegistryKey OpenRegistrySpaceKey(RegistrySpace space) => throw new NotSupportedException();
    public void Dispose() { }

    private sealed class KeyInfo(string name, RegistrySpace space) : IRegistryKeyInfo
    {
        private Key? key;
        public string Name => name;
        public string FullName => name;
        public RegistrySpace RegistrySpace => space;
        /// <summary>
        /// Every opening is a new view over the same values, so a read-only opening sees what the
        /// writable key stored.
        /// </summary>
        public IRegistryKey OpenKey(bool readOnly) => key?.Open(readOnly)!;
        /// <summary>
        /// The writable key itself is returned and kept for later openings.
        /// </summary>
        public IRegistryKey CreateOrOpenKey() => key ??= new Key();
        /// <summary>
        /// Deleting drops all values; later openings give null until the key is created again.
        /// </summary>
        public void DeleteKey() => key = null;
        public void Close() { }
    }

    // Opened read-only, a key refuses writes as Windows does.
    private sealed class Key(Dictionary<string, object> values, bool readOnly = false) : IRegistryKey
    {
        public Key() : this(new()) { }
        public Key Open(bool asReadOnly) => new(values, asReadOnly);
        /// <summary>
        /// On a read-only view the throw happens before anything is stored.
        /// </summary>
        public void SetValue(string name, object value) => values[name] = readOnly ? throw new UnauthorizedAccessException(name) : value;
        /// <summary>
        /// A missing name throws KeyNotFoundException.
        /// </summary>
        public object GetValue(string name) => values[name];
        public bool HasValue(string name) => values.ContainsKey(name);
        public bool TryGetValue(string name, out object result) => values.TryGetValue(name, out result!);
        public void DeleteValue(string name) => values.Remove(name);
        /// <summary>
        /// Subkeys are not supported by this fake.
        /// </summary>
        public IRegistryKey CreateSubKey(string name) => throw new NotSupportedException();
        public IRegistryKey OpenSubKey(string name) => throw new NotSupportedException();
        public void DeleteSubKey(string name) => throw new NotSupportedException();
        public void Close() { }
    }
}
