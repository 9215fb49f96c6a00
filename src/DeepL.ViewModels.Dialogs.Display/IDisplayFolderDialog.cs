/*
 * Shows a folder picker with a description and returns the chosen path.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public interface IDisplayFolderDialog
{
    string Show(string description, string? startFolder = null);
}
