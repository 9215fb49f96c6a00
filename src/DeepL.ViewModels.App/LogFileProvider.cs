/*
 * Finds the program's log files for collection: the deepl*.log files in the roaming logs folder,
 * plus cefsharp.log if it exists. Both lists are rebuilt from the file system on every access.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;

namespace DeepL.ViewModels.App;

// The program's log files live in %APPDATA%\DeepL_SE\logs (deepl*.log, rolled by the logger; cefsharp.log by the browser).
internal sealed class LogFileProvider : ILogFileProvider, IContainerInstance
{
    private readonly IFileSystem fileSystem;

    public string DeepLLogDirectory { get; } = Path.Combine(
        global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.ApplicationData), "DeepL_SE", "logs");

    /// <summary>
    /// Gives an empty array when the folder is missing, instead of the exception Directory.GetFiles
    /// would raise.
    /// </summary>
    public string[] DeepLLogFileNames => fileSystem.IsDirectoryExists(DeepLLogDirectory)
        ? Directory.GetFiles(DeepLLogDirectory, "deepl*.log")
        : [];

    /// <summary>
    /// Lists cefsharp.log only if the file exists, otherwise an empty array.
    /// </summary>
    public string[] AdditionalLogFileNames => new[] { Path.Combine(DeepLLogDirectory, "cefsharp.log") }
        .Where(fileSystem.IsFileExists)
        .ToArray();

    public LogFileProvider(IFileSystem fileSystem)
    {
        this.fileSystem = fileSystem;
    }
}
