using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.ViewModels.Logging")]
[assembly: InternalsVisibleTo("Tests.ViewModels.Logging.Mock")]

namespace DeepL.ViewModels.Logging;

// Just a placeholder.
internal class AssemblyInfo
{
}
