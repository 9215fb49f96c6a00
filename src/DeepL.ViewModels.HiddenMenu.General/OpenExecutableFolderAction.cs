/*
 * Open-folder entry captioned "Executable" whose Action opens the directory holding the executable
 * through the process helper, reading the path on each run.
 */
using DeepL.Models.App;
using DeepL.Utilities.Process;

namespace DeepL.ViewModels.HiddenMenu.General;

internal class OpenExecutableFolderAction : IOpenFolderAction
{
    public OpenExecutableFolderAction(IProcessHelper processHelper, IAppSpecificPaths appSpecificPaths)
    {
        Action = () => processHelper.OpenFolder(appSpecificPaths.ExecutableDirectory);
    }
    
    public string Caption => "Executable";
    public System.Action Action { get; }
}
