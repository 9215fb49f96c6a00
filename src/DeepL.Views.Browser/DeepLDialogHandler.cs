/*
 * Replaces CEF's file dialogs with the app's own open, multi-open, folder and save dialogs, then
 * reports the choice back through CEF's callback. An empty choice cancels the callback, so the
 * page sees a dismissed dialog. Any other dialog mode returns false and is left to CEF.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CefSharp;
using CefSharp.Handler;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.Views.Browser;

public class DeepLDialogHandler : DialogHandler, IDeepLDialogHandler
{
    public required IDisplayChooseFileDialog ChooseFileDialog { get; init; }
    public required IDisplayFolderDialog DisplayFolderDialog { get; init; }
    public required IDisplaySaveFileDialog DisplaySaveFileDialog { get; init; }

    protected override bool OnFileDialog(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFileDialogMode mode, string title,
                                         string defaultFilePath, IReadOnlyCollection<string> acceptFilters,
                                         IReadOnlyCollection<string> acceptExtensions, IReadOnlyCollection<string> acceptDescriptions,
                                         IFileDialogCallback callback)
    {
        // The using block disposes the callback once it has been continued or cancelled. This
        // holds on every path, including the unhandled mode.
        using (callback)
        {
            switch (mode)
            {
                case CefFileDialogMode.Open:
                    var file = ChooseFileDialog.Show(acceptExtensions, title);
                    ExecuteCallback(callback, file);
                    return true;
                case CefFileDialogMode.OpenMultiple:
                    var files = ChooseFileDialog.ShowWithMultiSelection(acceptExtensions, title);
                    ExecuteCallback(callback, files);
                    return true;
                case CefFileDialogMode.OpenFolder:
                    var folder = DisplayFolderDialog.Show(title);
                    // A null or empty folder becomes an empty array, which ExecuteCallback turns
                    // into Cancel.
                    ExecuteCallback(callback, !string.IsNullOrEmpty(folder) ? [folder] : []);
                    return true;
                case CefFileDialogMode.Save:
                    // The extension comes from the suggested file path, so "notes.txt" gives
                    // ".txt". It is passed for two of the save dialog's parameters.
                    var extension = Path.GetExtension(defaultFilePath);
                    var selectedFile = DisplaySaveFileDialog.Show(title, extension, extension, null, defaultFilePath);
                    ExecuteCallback(callback, selectedFile is not null ? [selectedFile] : []);
                    return true;
            }

            return false;
        }
    }

    private void ExecuteCallback(IFileDialogCallback callback, params string[] selectedFiles)
    {
        if (!selectedFiles.Any())
        {
            callback.Cancel();
            return;
        }

        callback.Continue(selectedFiles.ToList());
    }
}
