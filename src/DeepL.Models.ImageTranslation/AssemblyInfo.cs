using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("test")]

namespace DeepL.Models.ImageTranslation;

internal class AssemblyInfo
{
}
