using System.Runtime.CompilerServices;
using Utilities.DotNet;

[assembly: InternalsVisibleTo("DeepL.Aqua.Service.Installation")]
[assembly: InternalsVisibleTo(DotNetProject.UnitTests)]

namespace DeepL.Utilities.Registry;

internal class AssemblyInfo
{
}
