/*
 * Opens the standard folder picker and returns the chosen path.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;
using Microsoft.Win32;

namespace DeepL.Views.Dialogs;

/// <summary>The system's folder dialog; an empty answer when cancelled.</summary>
internal sealed class DisplayFolderDialog : IDisplayFolderDialog, IContainerInstance
{
    public string Show(string description, string? startFolder = null)
    {
        var dialog = new OpenFolderDialog { Title = description };
        if (startFolder is not null)
        {
            dialog.InitialDirectory = startFolder;
        }

        // The description becomes the dialog title; on cancel the result is an empty string rather
        // than null.
        return dialog.ShowDialog() == true ? dialog.FolderName : string.Empty;
    }
}
