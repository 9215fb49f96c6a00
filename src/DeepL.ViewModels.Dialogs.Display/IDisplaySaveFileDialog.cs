/*
 * Shows a save-file dialog and returns the chosen path. File filters are given either as a
 * sequence of string pairs or as a single filter name and extension.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public interface IDisplaySaveFileDialog
{
    string Show(
        string title, 
        IEnumerable<Tuple<string, string>> filterExtensions,
        string? initialDirectory = null, 
        string? initalFilename = null);
    
    string Show(
        string title, 
        string filterName, 
        string filterExtension,
        string? initialDirectory = null,
        string? initalFilename = null);
}
