#region Usings

using System.Runtime.CompilerServices;

#endregion

[assembly: InternalsVisibleTo("DeepL.Display.Assistant.View")]
[assembly: InternalsVisibleTo("Display.Assistant.Tests")]

namespace DeepL.ViewModels.Assistant.Display;

internal class AssemblyInfo
{
}
