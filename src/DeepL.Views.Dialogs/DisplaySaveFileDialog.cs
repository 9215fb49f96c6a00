/*
 * Opens the standard save-file dialog with one or more named file types and returns the chosen
 * path.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;
using Microsoft.Win32;

namespace DeepL.Views.Dialogs;

/// <summary>The system's save-file dialog; null when cancelled.</summary>
internal sealed class DisplaySaveFileDialog : IDisplaySaveFileDialog, IContainerInstance
{
    public string Show(string title, IEnumerable<Tuple<string, string>> filterExtensions, string? initialDirectory = null,
                       string? initalFilename = null)
    {
        // Each pair becomes a label and a wildcard pattern, so [("Text", "txt"), ("Word",
        // ".docx")] gives "Text|*.txt|Word|*.docx".
        var filter = string.Join("|", filterExtensions.Select(f => $"{f.Item1}|{FileDialogFilter.ToPattern(f.Item2)}"));
        var dialog = new SaveFileDialog { Title = title, Filter = filter };
        if (initialDirectory is not null)
        {
            dialog.InitialDirectory = initialDirectory;
        }

        if (initalFilename is not null)
        {
            dialog.FileName = initalFilename;
        }

        // Despite the string return type, a cancelled dialog yields null, so callers must check
        // for it.
        return dialog.ShowDialog() == true ? dialog.FileName : null!;
    }

    public string Show(string title, string filterText, string filterExtension, string? initialDirectory = null,
                       string? initalFilename = null) =>
        Show(title, [Tuple.Create(filterText, filterExtension)], initialDirectory, initalFilename);
}
