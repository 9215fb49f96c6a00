using System.Runtime.CompilerServices;
using DeepL.Models.DI;

[assembly: InternalsVisibleTo("DeepL.TestProject")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
[assembly: IsolatedContainerAssembly]

namespace DeepL.Models.Proxy;

internal class AssemblyInfo
{
}
