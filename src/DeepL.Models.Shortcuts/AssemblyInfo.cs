using System.Diagnostics.CodeAnalysis;

[assembly: SuppressMessage(
    "Performance",
    "CA1822:Mark members as static",
    Justification = "Trouble with Noesis when static members are used.")]

namespace DeepL.Models.Shortcuts;

internal class AssemblyInfo
{
}
