using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.Views.ContextualPopup")]

namespace DeepL.Views.ContextualPopup;

class AssemblyInfo
{
}
