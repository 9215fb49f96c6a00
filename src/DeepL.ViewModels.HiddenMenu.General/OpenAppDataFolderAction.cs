/*
 * Open-folder entry captioned "AppData" whose Action opens the app data directory through the
 * process helper, reading the path on each run.
 */
using DeepL.Models.App;
using DeepL.Utilities.Process;

namespace DeepL.ViewModels.HiddenMenu.General;

internal class OpenAppDataFolderAction : IOpenFolderAction
{
    public OpenAppDataFolderAction(IProcessHelper processHelper, IAppSpecificPaths appSpecificPaths)
    {
        Action = () => processHelper.OpenFolder(appSpecificPaths.DeepLAppDataDirectory);
    }

    public string Caption => "AppData";
    public System.Action Action { get; }
}
