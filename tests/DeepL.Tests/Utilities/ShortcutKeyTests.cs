using System;
using System.IO;
using DeepL.Models.App;
using DeepL.Models.Shortcuts;
using DeepL.Persistence;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.ViewModels.App;
using Xunit;

namespace DeepL.Tests.Utilities;

public sealed class ShortcutKeyTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-shortcuts-").FullName;

    [Fact]
    public void AShortcutChosenInThePreferencesComesBackFromTheSettingsFileWithItsKeysAndText()
    {
        // As the keyboard shortcut page saves a key pressed in the key box (KeySetter -> KeysStroke) with Ctrl + Shift
        var chosen = new ShortcutKey(new KeysStroke(Key.F5, Key.None), ctrl: true, shift: true);
        using (var preferences = new ShortcutPreferencesHandling(Open(), new ReservedShortcuts()))
        {
            preferences.RewriteTextKey = chosen;
        }

        // Next start: a new repository on the same file.
        using var reopened = new ShortcutPreferencesHandling(Open(), new ReservedShortcuts());
        var readBack = reopened.RewriteTextKey;
        Assert.Equal(chosen, readBack);
        Assert.False(reopened.IsDefaultRewriteShortcut);
        Assert.Equal("F5", HotkeyShortcutConverter.Convert(readBack.KeyStroke));
        Assert.Equal("C + C", HotkeyShortcutConverter.Convert(reopened.TranslateTextCustomKey.KeyStroke));
        // A modifier alone is no shortcut key
        Assert.False(HotkeyShortcutConverter.IsValid(new KeysStroke(Key.LeftCtrl)));
    }

    private OptionsRepository Open()
    {
        var logger = NullLogger.Instance;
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
}
