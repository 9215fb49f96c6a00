/*
 * Open-folder entry captioned "Hidden menu" whose Action opens the hidden menu folder through the
 * process helper, reading the path on each run.
 */
using DeepL.Models.App;
using DeepL.Utilities.Process;

namespace DeepL.ViewModels.HiddenMenu.General;

internal class OpenHiddenFolderAction : IOpenFolderAction
{
    public OpenHiddenFolderAction(IProcessHelper processHelper, IAppSpecificPaths appSpecificPaths)
    {
        Action = () => processHelper.OpenFolder(appSpecificPaths.HiddenMenuFolder);
    }

    public string Caption => "Hidden menu";
    public System.Action Action { get; }
}
