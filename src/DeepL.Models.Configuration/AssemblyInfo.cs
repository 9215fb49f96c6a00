using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.Utilities.Configuration.Test")]

namespace DeepL.Models.Configuration;

internal class AssemblyInfo
{
}
