using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.Desktop.UI.ContextualPopup.Tests.Shared")]
[assembly: InternalsVisibleTo("DeepL.Models.ContextualPopup.Tests")]

namespace DeepL.Models.ContextualPopup
{
    internal class AssemblyInfo
    {
    }
}
