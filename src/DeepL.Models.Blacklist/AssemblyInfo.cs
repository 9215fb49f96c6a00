using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Models.Blacklist.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]

namespace DeepL.Models.Blacklist;

internal class AssemblyInfo
{
}
