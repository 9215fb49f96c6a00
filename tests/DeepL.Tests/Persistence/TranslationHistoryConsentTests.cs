using System;
using System.IO;
using System.Reactive.Linq;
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

        // Consent and history are both built over the same directory. The restart below therefore
        // reads the files this block wrote.
        var (consent, handling) = Create();
        using (handling)
        {
            // Load comes before any Save. While the user has given no answer, Save returns false
            // and the item is not kept.
            handling.Load(userId);
            Assert.False(handling.Save(beforeConsent));

            consent.SetConsent(userId, TranslationHistoryUserConsentState.OptedIn);
            Assert.True(handling.Save(withConsent));

            // Opting out refuses later items. It does not remove the one saved while opted in,
            // which the restart still finds.
            consent.SetConsent(userId, TranslationHistoryUserConsentState.OptedOut);
            Assert.False(handling.Save(afterOptOut));
        }

        // Next start: the same files hold the answer and only the translation made with consent.
        var (restartedConsent, restartedHandling) = Create();
        using (restartedHandling)
        {
            Assert.Equal(TranslationHistoryUserConsentState.OptedOut, restartedConsent.GetConsent(userId));
            restartedHandling.Load(userId);
            // Exactly one item: the two refused before and after consent never reached the file.
            var kept = Assert.Single(restartedHandling.TranslationHistoryItems);
            Assert.Equal(withConsent.Id, kept.Id);
            Assert.Equal(withConsent.TargetText, kept.TargetText);
        }
    }

    private (TranslationHistoryConsent, TranslationHistoryHandling) Create()
    {
        var paths = new TempAppSpecificPaths(directory);
        var logger = NullLogger.Instance;
        var consent = new TranslationHistoryConsent(new TranslationHistoryUserConsentDatabaseRepository(paths), logger);
        // The factory builds one repository per user id, each with the same logger and an
        // ini-backed file system.
        var handling = new TranslationHistoryHandling(
            userId => new TranslationHistoryDatabaseRepository(userId, paths) { Logger = logger, FileSystem = new FileSystem(lines => new IniFile(lines)) },
            consent,
            new OfflineCurrentUser(),
            new DateTimeOffsetSource(),
            logger);
        return (consent, handling);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);

    // The signed-out user with the offline features (the real CurrentUser talks to the account service).
    private sealed class OfflineCurrentUser : ICurrentUser
    {
        /// <summary>
        /// Never emits, so the user stays AnonymousOffline for the whole test.
        /// </summary>
        public IObservable<IUser> ObserveUserChanges => Observable.Never<IUser>();
        public IUser User => AnonymousUser.AnonymousOffline;
    }
}
