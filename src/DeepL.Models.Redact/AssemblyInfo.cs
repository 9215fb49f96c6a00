using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests.Unit")]

namespace DeepL.Models.Redact;

internal class AssemblyInfo
{
}
