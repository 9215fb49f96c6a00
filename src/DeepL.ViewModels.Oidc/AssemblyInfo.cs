using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("DeepL-Tests.ViewModels.Oidc")]

#if DEBUG
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
#endif

namespace DeepL.ViewModels.Oidc;

internal class AssemblyInfo
{
}
