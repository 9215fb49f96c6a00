/*
 * Exports the application's log files as a zip of encrypted copies at a path the user picks. The
 * export command sets the busy flag, calls ExportLogFiles and, on a non-empty result, publishes a
 * notification whose action opens the folder holding the zip. ExportLogFiles loads a public key
 * from the executable directory, asks for a target path, encrypts each selected log file, zips the
 * encrypted copies and then deletes them. Errors in key loading, per-file encryption and zipping
 * are caught and logged, and the export returns an empty string rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using DeepL.Models.App;
using DeepL.Models.Cryptography;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Process;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Notifications;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Logging;

internal class LoggingViewModel : ViewModelBase, ILoggingViewModel, IContainerInstance
{
    /// <summary>
    /// Resolved against the executable directory in TryLoadKey; if loading it throws, every export
    /// stops before the save dialog appears.
    /// </summary>
    private static readonly string publicKeyFilename = "nativeFeedback.public";

    private readonly IDisplaySaveFileDialog displaySaveFileDialog;
    private readonly IAppSpecificPaths appSpecificPaths;
    private readonly ICryptography cryptography;
    private readonly ILogFileProvider logFileProvider;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;
    private readonly ILogger logger;
    private readonly IFileSystem fileSystem;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    /// <summary>
    /// Backing field for IsExportingLogFiles; changes go through SetAndRaisePropertyChanged so
    /// bound UI is notified.
    /// </summary>
    private bool isExportingLogFiles;

    public LoggingViewModel(IEventPublisher eventPublisher, IProcessHelper processHelper,
        IDisplaySaveFileDialog displaySaveFileDialog, IAppSpecificPaths appSpecificPaths,
        IDisplayMessageBox displayMessageBox, IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory,
        ICryptography cryptography, ILogFileProvider logFileProvider, ICurrentTextsViewModel currentTextsViewModel,
        IFileSystem fileSystem, ILogger logger)
    {
        this.displaySaveFileDialog = displaySaveFileDialog;
        this.appSpecificPaths = appSpecificPaths;
        this.cryptography = cryptography;
        this.logger = logger;
        this.logFileProvider = logFileProvider;
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
        this.displayMessageBox = displayMessageBox;
        this.fileSystem = fileSystem;
        this.currentTextsViewModel = currentTextsViewModel;

        // The export runs synchronously inside the command, and the finally block resets the busy
        // flag even if ExportLogFiles throws, so the UI cannot stay in the exporting state. An
        // empty result means cancelled or failed, so no notification is published.
        ExportLogFileCommand = new SimpleCommand(
            () =>
            {
                IsExportingLogFiles = true;
                try
                {
                    var exportedZipFile = ExportLogFiles();
                    if (!string.IsNullOrEmpty(exportedZipFile))
                    {
                        eventPublisher.Publish(new Notification(
                            currentTextsViewModel.CurrentTexts.exportLogFiles_successful,
                            currentTextsViewModel.CurrentTexts.exportLogFiles_openFolder,
                            new SimpleCommand(
                                () =>
                                {
                                    // The closure captures this export's zip path, so the
                                    // notification action opens that folder whenever it is invoked
                                    // later.
                                    processHelper.OpenFolderOfFile(exportedZipFile);
                                })));
                    }
                }
                finally
                {
                    IsExportingLogFiles = false;
                }
            });
    }

    public bool IsExportingLogFiles
    {
        get => isExportingLogFiles;
        private set => SetAndRaisePropertyChanged(ref isExportingLogFiles, value);
    }

    public ICommand ExportLogFileCommand { get; }

    public string ExportLogFiles()
    {
        // The key is loaded before the dialog so the user is not asked for a path when encryption
        // cannot work.
        var key = TryLoadKey();
        if (key == null)
        {
            DisplayLogExportError();
            return string.Empty;
        }

        var zipFilename = displaySaveFileDialog.Show(
            currentTextsViewModel.CurrentTexts.exportLogFiles_title,
            string.Empty,
            ".zip",
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
            null);
        // A cancelled or blank dialog result returns empty silently, unlike the key and encryption
        // failures, which show an error.
        if (string.IsNullOrWhiteSpace(zipFilename))
        {
            return string.Empty;
        }

        var encryptedFilenames = CreateEncryptedLogFiles(key);

        // Single encryption failures are skipped; the error appears only when no file at all could
        // be encrypted.
        if (!encryptedFilenames.Any())
        {
            DisplayLogExportError();
            return string.Empty;
        }

        // The finally removes the temporary encrypted copies whether zipping succeeds, fails or
        // throws; the original logs are not touched.
        try
        {
            return CreateZipFile(zipFilename, encryptedFilenames) ? zipFilename : string.Empty;
        }
        finally
        {
            foreach (var encryptedFilename in encryptedFilenames)
            {
                fileSystem.TryDeleteFile(encryptedFilename);
            }
        }
    }

    private ICryptographyKey? TryLoadKey()
    {
        try
        {
            var keyFilename = Path.Combine(appSpecificPaths.ExecutableDirectory, publicKeyFilename);
            return cryptography.LoadKey(keyFilename);
        }
        catch (Exception e)
        {
            logger.Warning("Could not load public key '{Keyname}': {Exception}", publicKeyFilename, e);
            return null;
        }
    }

    private IList<string> CreateEncryptedLogFiles(ICryptographyKey key)
    {
        // Takes DeepL log names ending in ".log" (case-sensitive), merges the additional names
        // with Union, which drops exact duplicates, encrypts each and keeps non-blank results.
        // ToList runs the encryption once here, so the later Any and deletion loop do not
        // re-encrypt.
        return logFileProvider.DeepLLogFileNames
                              .Where(filename => filename.EndsWith(".log"))
                              .Union(logFileProvider.AdditionalLogFileNames)
                              .Select(fullFilename => (FullName: fullFilename, Name: fileSystem.GetFilename(fullFilename)))
                              .Select(filename => TryEncryptFile(filename.FullName, key))
                              .Where(encryptedFilename => !string.IsNullOrWhiteSpace(encryptedFilename))
                              .ToList();
    }

    private void DisplayLogExportError()
    {
        displayMessageBox.ShowDialog(
            currentTextsViewModel.CurrentTexts.exportLogFiles_title,
            currentTextsViewModel.CurrentTexts.exportLogFiles_error,
            messageBoxButtonInfoFactory.CreateOk());
    }

    /// <summary>
    /// Returns the path of the encrypted copy, possibly renamed, or an empty string on any failure.
    /// </summary>
    private string TryEncryptFile(string file, ICryptographyKey key)
    {
        try
        {
            var encryptedFile = cryptography.EncryptFile(file, key);

            // Replace the user name in the file name to keep the exported files anonymous.
            var filename = fileSystem.GetFilename(encryptedFile);
            // Only the file name is checked, ignoring case, so a user name in the directory part
            // of the path does not trigger a rename.
            if (filename.IndexOf(Environment.UserName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var anonymousFilename = filename.Replace(Environment.UserName, "user");
                var anonymousEncryptedFile = encryptedFile.Replace(filename, anonymousFilename);
                fileSystem.RenameFile(encryptedFile, anonymousEncryptedFile, false);
                return anonymousEncryptedFile;
            }

            return encryptedFile;
        }
        catch (Exception e)
        {
            // The file path is interpolated into the template while the exception stays a
            // structured placeholder, hence the doubled braces.
            logger.Error($"Could not encrypt log file '{file}': {{Exception}}", e);
            return string.Empty;
        }
    }

    private bool CreateZipFile(string zipFilename, IEnumerable<string> filenames)
    {
        try
        {
            // An existing file at the chosen path is removed first so the archive is built from
            // scratch.
            if (fileSystem.IsFileExists(zipFilename))
            {
                fileSystem.DeleteFile(zipFilename);
            }

            fileSystem.CreateZipFile(zipFilename, filenames);

            return true;
        }
        catch (Exception e)
        {
            // Returning false makes ExportLogFiles return empty, so no success notification
            // follows this error box.
            logger.Error("Could not create zip file for log files: {Exception}", e);
            DisplayLogExportError();
            return false;
        }
    }
}
