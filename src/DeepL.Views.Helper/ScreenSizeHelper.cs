using System.Drawing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Native;

namespace DeepL.Views.Helper;

/// <summary>The size of the virtual screen (all monitors) in device pixels.</summary>
internal sealed class ScreenSizeHelper(INativeMethods nativeMethods) : IScreenSizeHelper, IContainerInstance
{
    public Rectangle TotalScreenSizeInPixels => System.Windows.Forms.SystemInformation.VirtualScreen;
}
