using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]

namespace DeepL.ViewModels.Preferences;

internal class AssemblyInfo
{
}
