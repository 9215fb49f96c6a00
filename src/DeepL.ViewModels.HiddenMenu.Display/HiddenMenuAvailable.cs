using DeepL.Models.App;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.HiddenMenu.Display;

/// <summary>The hidden menu is available on machines that have its folder (app data "HiddenMenu"); decided at start.</summary>
internal sealed class HiddenMenuAvailable : IHiddenMenuAvailable, IContainerInstance
{
    public bool IsHiddenMenuAvailable { get; }

    public HiddenMenuAvailable(IAppSpecificPaths appSpecificPaths)
    {
        IsHiddenMenuAvailable = Directory.Exists(appSpecificPaths.HiddenMenuFolder);
    }
}
