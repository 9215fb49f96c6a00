/*
 * Resolves the Tesseract language data folder once, at construction. The TESS_DATA_PATH
 * environment variable takes precedence; otherwise a tessdata folder beside the running executable
 * is used.
 */
using System.Diagnostics;
using System.IO;
using DeepL.Utilities.DI;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Logging;

namespace DeepL.Views.Ocr;

internal class TesseractUtils : ITesseractUtils, IContainerInstance
{
    private readonly IEnvironmentVariableManager environmentVariableManager;

    public string? DataFolderPath { get; }

    public string DataFolderPathEnvironmentVariable => "TESS_DATA_PATH";
    
    public string DataFolderName => "tessdata";

    public TesseractUtils(IEnvironmentVariableManager environmentVariableManager, ILogger logger)
    {
        this.environmentVariableManager = environmentVariableManager;
        // The path is computed once here and never refreshed.
        DataFolderPath = DetermineDataPath();

        logger.Info("Determined tesseract language data folder at '{Folder}'", DataFolderPath ?? "null");
    }

    private string? DetermineDataPath()
    {
        var currentProcess = Process.GetCurrentProcess().MainModule;
        // Without a main module no folder can be derived, so DataFolderPath stays null.
        if (currentProcess == null)
        {
            return null;
        }

        var parentPath = environmentVariableManager.GetEnvironmentVariable(DataFolderPathEnvironmentVariable);
        // For example, an executable at C:\Tools\viewer.exe yields C:\Tools\tessdata.
        parentPath ??= Path.Combine(Path.GetDirectoryName(currentProcess.FileName) ?? string.Empty, DataFolderName);

        return parentPath;
    }
}
