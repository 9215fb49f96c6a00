using System.Runtime.CompilerServices;

// Grant friend access for testing
[assembly: InternalsVisibleTo("Utilities.Performance.Test")]

namespace DeepL.Utilities.Performance;

internal class AssemblyInfo
{
}
