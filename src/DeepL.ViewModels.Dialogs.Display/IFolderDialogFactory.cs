/*
 * Supplies an IDisplayFolderDialog through Create, so callers need not build one.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public interface IFolderDialogFactory
{
    IDisplayFolderDialog Create();
}
