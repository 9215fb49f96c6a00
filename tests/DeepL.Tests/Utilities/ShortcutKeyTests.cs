using System;
using System.IO;
using DeepL.Models.Shortcuts;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Native;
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
        // The using block disposes the first handler before the file is reopened, so the chosen
        // key has been written by then.
        using (var preferences = new ShortcutPreferencesHandling(OptionsRepositories.Open(directory), new ReservedShortcuts()))
        {
            preferences.RewriteTextKey = chosen;
        }

        // Next start: a new repository on the same file.
        using var reopened = new ShortcutPreferencesHandling(OptionsRepositories.Open(directory), new ReservedShortcuts());
        var readBack = reopened.RewriteTextKey;
        // The key, its modifiers and the text must all survive the round trip.
        Assert.Equal(chosen, readBack);
        Assert.False(reopened.IsDefaultRewriteShortcut);
        Assert.Equal("F5", HotkeyShortcutConverter.Convert(readBack.KeyStroke));
        // A key that was never chosen reads back as its default.
        Assert.Equal("C + C", HotkeyShortcutConverter.Convert(reopened.TranslateTextCustomKey.KeyStroke));
        // A modifier alone is no shortcut key
        Assert.False(HotkeyShortcutConverter.IsValid(new KeysStroke(Key.LeftCtrl)));
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);
}
