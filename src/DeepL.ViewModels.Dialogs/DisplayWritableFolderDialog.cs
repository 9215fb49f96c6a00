using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.ViewModels.Dialogs.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Dialogs;

// Asks for a folder until the user picks one the program can write to, or cancels (empty result).
// The dialog starts in the given folder, else in the folder translated documents are saved to.
internal sealed class DisplayWritableFolderDialog(
    IInstancePreferencesHandling instancePreferencesHandling,
    IFolderDialogFactory folderDialogFactory,
    ICurrentTextsViewModel currentTextsViewModel,
    IFileSystem fileSystem) : IDisplayWritableFolderDialog, ITransient
{
    public string Show(IDisplayWritableFolderDialog.AskFirst askFirst, string? startDirectory = null)
    {
        var askAsError = askFirst == IDisplayWritableFolderDialog.AskFirst.AsError;
        var startFolder = startDirectory ?? instancePreferencesHandling.DocTransSaveFolder;
        while (true)
        {
            var texts = currentTextsViewModel.CurrentTexts;
            var folder = folderDialogFactory.Create()
                .Show(askAsError ? texts.folderDialog_notWritable : texts.folderDialog_description, startFolder);
            if (string.IsNullOrEmpty(folder) || fileSystem.IsDirectoryWritable(folder))
            {
                return folder;
            }

            askAsError = true;
            startFolder = folder;
        }
    }
}
