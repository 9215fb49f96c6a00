using System;
using System.IO;
using System.Globalization;
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Logging;
using Xunit;

namespace DeepL.Tests.Persistence;

public sealed class OptionsRepositoryTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own new temp folder, so runs never share a settings file.
    /// Dispose deletes it with its contents.
    /// </summary>
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-options-").FullName;

    [Fact]
    public void PreferencesAreReadBackAfterTheSettingsFileIsReopened()
    {
        var logger = NullLogger.Instance;
        var suggested = new[] { CultureInfo.GetCultureInfo("ja-JP"), CultureInfo.GetCultureInfo("de-DE") };

        var repository = OptionsRepositories.Open(directory);
        // The using block ends before the reopen. What is asserted below must therefore come
        // through a second repository on the same folder, not through this instance.
        using (var preferences = new InstancePreferencesHandling(repository) { Logger = logger })
        {
            preferences.UseAssistant = false;
            preferences.SuggestedTargetLanguagesForComprehension = suggested;
        }
        // This is written through the same repository as the instance preferences. Both kinds of
        // preference must come back from the one folder.
        new GeneralPreferencesHandling(repository).ClosingBehavior = ClosingBehavior.KeepApplicationRunning;

        // Next start: a new repository on the same file.
        var reopened = OptionsRepositories.Open(directory);
        using var reopenedPreferences = new InstancePreferencesHandling(reopened) { Logger = logger };
        // Assert.False only proves something if the stored value wins over whatever a new instance
        // would otherwise report.
        Assert.False(reopenedPreferences.UseAssistant);
        Assert.Equal(suggested, reopenedPreferences.SuggestedTargetLanguagesForComprehension);
        Assert.Equal(ClosingBehavior.KeepApplicationRunning, new GeneralPreferencesHandling(reopened).ClosingBehavior);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);
}
