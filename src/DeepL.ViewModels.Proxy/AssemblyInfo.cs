using System.Runtime.CompilerServices;

#nullable disable

[assembly: InternalsVisibleTo("DeepL.ViewModels.Proxy.Test")]

namespace DeepL.ViewModels.Proxy
{
    internal class AssemblyInfo
    {
    }
}
