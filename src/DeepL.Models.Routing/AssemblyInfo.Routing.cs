/*
 * Lets the listed container, production-instance and test assemblies use this assembly's internal
 * types, such as RegionalizedServiceMapper, and declares an empty marker class that coverage tools
 * skip.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("_ProductionInstance_CoreFree-Routing")]
[assembly: InternalsVisibleTo("_DIContainer_Automatic-Routing")]
[assembly: InternalsVisibleTo("_DIContainer_Manual-Routing")]

[assembly: InternalsVisibleTo("Service.IntegrationTests")]
[assembly: InternalsVisibleTo("Service.UnitTests")]
[assembly: InternalsVisibleTo("Svc.Net.IntegrationTests")]
[assembly: InternalsVisibleTo("Svc.Net.UnitTests")]

namespace DeepL.Models.Routing;

[ExcludeFromCodeCoverage]
internal class AssemblyInfo;
