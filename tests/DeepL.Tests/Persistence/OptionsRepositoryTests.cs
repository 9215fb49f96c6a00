using System;
using System.IO;
using System.Globalization;
using DeepL.Models.App;
using DeepL.Models.OptionsHandling;
using DeepL.Persistence;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.App;
using Xunit;

namespace DeepL.Tests.Persistence;

public sealed class OptionsRepositoryTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-options-").FullName;

    [Fact]
    public void PreferencesAreReadBackAfterTheSettingsFileIsReopened()
    {
        var logger = new NullLogger();
        var suggested = new[] { CultureInfo.GetCultureInfo("ja-JP"), CultureInfo.GetCultureInfo("de-DE") };

        var repository = Open(logger);
        using (var preferences = new InstancePreferencesHandling(repository) { Logger = logger })
        {
            preferences.UseAssistant = false;
            preferences.SuggestedTargetLanguagesForComprehension = suggested;
        }
        new GeneralPreferencesHandling(repository).ClosingBehavior = ClosingBehavior.KeepApplicationRunning;

        // Next start: a new repository on the same file.
        var reopened = Open(logger);
        using var reopenedPreferences = new InstancePreferencesHandling(reopened) { Logger = logger };
        Assert.False(reopenedPreferences.UseAssistant);
        Assert.Equal(suggested, reopenedPreferences.SuggestedTargetLanguagesForComprehension);
        Assert.Equal(ClosingBehavior.KeepApplicationRunning, new GeneralPreferencesHandling(reopened).ClosingBehavior);
    }

    private OptionsRepository Open(ILogger logger)
    {
        var repository = new OptionsRepository(
            new TempAppSpecificPaths(directory),
            path => new FileStreamProvider(path),
            new JsonPersistenceSerializer(logger),
            new UnusedAppInfo(),
            logger);
        repository.Initialize(); // as the container does
        return repository;
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);

    private sealed class TempAppSpecificPaths(string root) : IAppSpecificPathsViewModel
    {
        public string DeepLAppDataDirectory => root;
        public string DeepLLocalAppDataDirectory => root;
        public string DeepLLocalAppDataZeroInstallMigrationFlagFile => Path.Combine(root, "0install-migrated");
        public string UserSettingsFile => Path.Combine(root, "UserSettings.json");
        public string DefaultCacheDirectory => Path.Combine(root, "cache");
        public string RoamingCacheDirectory => Path.Combine(root, "roaming-cache");
        public string CefSharpLogFile => Path.Combine(root, "cef.log");
    }

    private sealed class UnusedAppInfo : IAppInfo
    {
        public Version Version => new(1, 0);
        public string SemanticVersion => "1.0.0";
        public Guid InstanceId => Guid.Empty;
        public string OsVersion => string.Empty;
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
