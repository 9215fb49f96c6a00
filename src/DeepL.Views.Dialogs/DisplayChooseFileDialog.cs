/*
 * Opens the standard open-file dialog, limited to the given extensions, for one file or several.
 * Both public methods share ShowDialog, which returns the chosen paths or an empty array.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;
using Microsoft.Win32;

namespace DeepL.Views.Dialogs;

/// <summary>The system's open-file dialog, showing the allowed extensions; an empty answer when cancelled.</summary>
internal sealed class DisplayChooseFileDialog : IDisplayChooseFileDialog, IContainerInstance
{
    public string Show(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null) =>
        ShowDialog(allowedFileExtensions, title, initialDirectory, multiselect: false).FirstOrDefault() ?? string.Empty;

    public string[] ShowWithMultiSelection(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null) =>
        ShowDialog(allowedFileExtensions, title, initialDirectory, multiselect: true);

    private static string[] ShowDialog(IEnumerable<string> allowedFileExtensions, string? title, string? initialDirectory, bool multiselect)
    {
        var dialog = new OpenFileDialog { Multiselect = multiselect };
        // Every extension is turned into a wildcard pattern, and the joined list serves as both
        // the label and the filter, so ["pdf", ".docx"] gives "*.pdf;*.docx|*.pdf;*.docx". An
        // empty list leaves the filter unset.
        var patterns = string.Join(";", allowedFileExtensions.Select(FileDialogFilter.ToPattern));
        if (patterns.Length > 0)
        {
            dialog.Filter = $"{patterns}|{patterns}";
        }

        if (title is not null)
        {
            dialog.Title = title;
        }

        if (initialDirectory is not null)
        {
            dialog.InitialDirectory = initialDirectory;
        }

        // ShowDialog blocks until the dialog closes and returns true only when the user confirms.
        return dialog.ShowDialog() == true ? dialog.FileNames : [];
    }
}
