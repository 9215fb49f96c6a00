using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using DeepL.Models.App;
using DeepL.Models.Oidc.Api;
using DeepL.Models.TranslationHistory;
using DeepL.Persistence.TranslationHistory;
using DeepL.Utilities;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using Xunit;

namespace DeepL.Tests.Persistence;

public sealed class TranslationHistoryConsentTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-history-").FullName;

    [Fact]
    public void TranslationsAreKeptOnlyWhileTheirUserConsents()
    {
        var userId = Guid.NewGuid();
        var now = DateTimeOffset.UtcNow;
        var beforeConsent = TranslationHistoryItemGenerator.GenerateItem("de", userId, now);
        var withConsent = TranslationHistoryItemGenerator.GenerateItem("fr", userId, now);
        var afterOptOut = TranslationHistoryItemGenerator.GenerateItem("es", userId, now);

        var (consent, handling) = Create();
        using (handling)
        {
            handling.Load(userId);
            Assert.False(handling.Save(beforeConsent));

            consent.SetConsent(userId, TranslationHistoryUserConsentState.OptedIn);
            Assert.True(handling.Save(withConsent));

            consent.SetConsent(userId, TranslationHistoryUserConsentState.OptedOut);
            Assert.False(handling.Save(afterOptOut));
        }

        // Next start: the same files hold the answer and only the translation made with consent.
        var (restartedConsent, restartedHandling) = Create();
        using (restartedHandling)
        {
            Assert.Equal(TranslationHistoryUserConsentState.OptedOut, restartedConsent.GetConsent(userId));
            restartedHandling.Load(userId);
            var kept = Assert.Single(restartedHandling.TranslationHistoryItems);
            Assert.Equal(withConsent.Id, kept.Id);
            Assert.Equal(withConsent.TargetText, kept.TargetText);
        }
    }

    private (TranslationHistoryConsent, TranslationHistoryHandling) Create()
    {
        var paths = new TempAppSpecificPaths(directory);
        var logger = new NullLogger();
        var consent = new TranslationHistoryConsent(new TranslationHistoryUserConsentDatabaseRepository(paths), logger);
        var handling = new TranslationHistoryHandling(
            userId => new TranslationHistoryDatabaseRepository(userId, paths) { Logger = logger, FileSystem = new FileSystem(lines => new IniFile(lines)) },
            consent,
            new OfflineCurrentUser(),
            new DateTimeOffsetSource(),
            logger);
        return (consent, handling);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);

    private sealed class TempAppSpecificPaths(string root) : IAppSpecificPaths
    {
        public string ExecutableDirectory => root;
        public string DeepLAppDataDirectory => root;
        public string DefaultZeroInstallDirectory => Path.Combine(root, "0install");
        public string DeveloperOptionsFile => Path.Combine(root, "developer-options.json");
        public string HiddenMenuFolder => Path.Combine(root, "HiddenMenu");
        public string HiddenMenuEnvironmentConfigFile => Path.Combine(root, "environments.json");
        public string FeatureGatesDatabaseFile => Path.Combine(root, "feature-gates.db");
        public string FeatureUsageHistoryDatabaseFile => Path.Combine(root, "feature-usage-history.db");
        public string TranslationHistoryConsentFile => Path.Combine(root, "translation-history-consent.db");
        public string StatsigStorageDirectory => Path.Combine(root, "statsig");
        public string LocalOidcDiscoveryFile => Path.Combine(root, "oidc-discovery.json");
        public string LocalOidcDiscoveryTestFile => Path.Combine(root, "oidc-discovery-test.json");
    }

    // The signed-out user with the offline features (the real CurrentUser talks to the account service).
    private sealed class OfflineCurrentUser : ICurrentUser
    {
        public IObservable<IUser> ObserveUserChanges => Observable.Never<IUser>();
        public IUser User => AnonymousUser.AnonymousOffline;
    }

    private sealed class NullLogger : ILogger
    {
        public void Log(Severity severity, string template, params object[] args) { }
        public bool IsEnabled(Severity severity) => false;
        public IDisposable LogStartAndEnd(Severity severity, string procedureName = "") => this;
        public void CloseAndFlush() { }
        public void Dispose() { }
    }
}
