/*
 * Each Create call returns a new folder dialog wrapper.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.Views.Dialogs;

internal sealed class FolderDialogFactory : IFolderDialogFactory, ITransient
{
    public IDisplayFolderDialog Create() => new DisplayFolderDialog();
}
