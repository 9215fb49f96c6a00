using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Utilities.Sentry.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]

namespace DeepL.Utilities.Sentry
{
    internal class AssemblyInfo
    {
    }
}
