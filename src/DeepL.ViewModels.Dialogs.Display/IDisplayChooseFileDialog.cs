/*
 * Shows a file picker limited to the given extensions and returns one path, or an array of paths
 * when multi-selection is used.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public interface IDisplayChooseFileDialog
{
    string Show(IEnumerable<string> extensions, string? caption = null, string? initialDirectory = null);
    string[] ShowWithMultiSelection(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null);
}
