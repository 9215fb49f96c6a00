using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Utilities.Automation.Tests")]

namespace DeepL.Utilities.Automation;

internal class AssemblyInfo
{
}
