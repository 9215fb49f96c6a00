using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Views.Oidc.Test")]

namespace DeepL.Views.Oidc;

internal class AssemblyInfo
{
}
