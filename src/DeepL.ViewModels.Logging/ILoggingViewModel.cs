using System.Windows.Input;

namespace DeepL.ViewModels.Logging;

public interface ILoggingViewModel
{
    /// <summary>
    ///     Indicates if the log files are currently exported. Should be used to adjust the displayed UI.
    /// </summary>
    bool IsExportingLogFiles { get; }

    /// <summary>
    /// Runs ExportLogFiles and, on success, shows a notification that can open the zip's folder.
    /// </summary>
    ICommand ExportLogFileCommand { get; }

    ///<summary>
    /// Exports the log files in encrypt mode and returns the zip file.
    /// </summary>
    /// <returns>The log zip file if successful; otherwise, empty string.</returns>
    string ExportLogFiles();
}
