using System.Runtime.CompilerServices;
using DeepL.Persistence;

[assembly: InternalsVisibleTo(InvisibleAssemblyInfo.TestsAssemblyName)]
[assembly: InternalsVisibleTo(InvisibleAssemblyInfo.FeatureGatesAssemblyName)]
[assembly: InternalsVisibleTo(InvisibleAssemblyInfo.ModelsFeatureGatesAssemblyName)]

namespace DeepL.Persistence.FeatureGates;

internal class AssemblyInfo
{
}
