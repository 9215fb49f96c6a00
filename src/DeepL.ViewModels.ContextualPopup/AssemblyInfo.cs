using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ViewModels.ContextualPopup.Display")]

namespace DeepL.ViewModels.ContextualPopup;

internal class AssemblyInfo
{
    public AssemblyInfo()
    {
    }
}
