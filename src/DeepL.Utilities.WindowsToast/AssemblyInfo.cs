using System.Runtime.CompilerServices;

// These attributes are currently redundant, but might not be in the future
// so they are provided here to show API consumers
[assembly: InternalsVisibleTo("Utilities.WindowsToast.Tests")]

namespace DeepL.Utilities.WindowsToast;

internal class AssemblyInfo
{
}
