using System;
using System.IO;
using System.Linq;
using DeepL.Models.App;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.Settings;
using Newtonsoft.Json;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class GetSettingsTests : IDisposable
{
    /// <summary>
    /// The folder is not created here, so Dispose deletes it only if something made it.
    /// </summary>
    private readonly string directory = Path.Combine(Path.GetTempPath(), "deepl-tests-" + Guid.NewGuid());

    [Fact]
    public void TheEnvironmentSelectedInTheHiddenMenuIsUsedElseTheBuiltInSettings()
    {
        var paths = new TempAppSpecificPaths(directory);
        var fileSystem = new FileSystem(lines => new IniFile(lines));
        var builtIn = new OriginalSettings();

        // An environment file as the hidden menu's Environment tab edits it.
        var environmentFile = Path.Combine(paths.HiddenMenuFolder, "local.settings.json");
        // The file lives in the hidden menu folder of these paths, where the selection below
        // points.
        var environment = new HiddenMenuEnvironmentFileCustomViewModel(environmentFile, new SettingsDto(), NullLogger.Instance, fileSystem);
        environment.Server = "local";
        environment.Address = "http://127.0.0.1:5000";
        environment.Color = "Orange";

        // Listed but not selected (as HiddenMenuEnvironmentViewModel.SaveConfiguration writes it): built-in settings.
        WriteSelection(fileSystem, paths, null, environmentFile);
        // A new GetSettings after each WriteSelection reads the selection as it is on disk then.
        // With none selected, Get returns the built-in instance itself.
        Assert.Same(builtIn, new GetSettings(paths, builtIn, NullLogger.Instance).Get());

        WriteSelection(fileSystem, paths, environmentFile, environmentFile);
        var settings = new GetSettings(paths, builtIn, NullLogger.Instance).Get();
        Assert.Equal("http://127.0.0.1:5000", settings.Address);
        Assert.Equal("local", settings.Server);
        // Only custom settings carry a Color, so the result must implement ICustomSettings.
        Assert.Equal("Orange", Assert.IsAssignableFrom<ICustomSettings>(settings).Color);
    }

    /// <summary>
    /// Writes the list of environment files and which one is selected (null for none) as indented
    /// JSON.
    /// </summary>
    private static void WriteSelection(IFileSystem fileSystem, IAppSpecificPaths paths, string? selected, params string[] environments) =>
        fileSystem.WriteAllText(paths.HiddenMenuEnvironmentConfigFile,
            JsonConvert.SerializeObject(new CustomEnvironmentConfiguration(selected, environments.ToList()), Formatting.Indented));

    public void Dispose()
    {
        if (Directory.Exists(directory))
        {
            Directory.Delete(directory, true);
        }
    }
}
