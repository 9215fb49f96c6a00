using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Models.FeatureGates.Tests.Unit")]
[assembly: InternalsVisibleTo("Models.FeatureGates.Tests.Integration")]
[assembly: InternalsVisibleTo("Models.FeatureGates.Tests.Acceptance")]

namespace DeepL.Models.FeatureGates;

internal class AssemblyInfo
{
}
