using System.Runtime.CompilerServices;

// Allows access by the Tests project even if it is not strong-named.
// https://devblogs.microsoft.com/dotnet/friend-assemblies-here-to-stay/
[assembly: InternalsVisibleTo("DeepL.Tests")]
[assembly: InternalsVisibleTo("DeepL.Tests.Unit")]
[assembly: InternalsVisibleTo("DeepL.Tests.PublicApi")]
[assembly: InternalsVisibleTo("DeepL.Tests.MockTests")]
// Needed for NSubstitute mocks
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2, PublicKey=0024000004800000940000000602000000240000525341310004000011000000a1acc60af7f928562f203bbef92f14cec6dfd888731ec58e3932b8d904a0e2abb485186131ad936c69801b01058b005a686ff233f07e15da3876e861dd5c71c9c9150b95a9cdd86fdc21e4a6d7dcb56f26c6cb076d1847d55dcd18ff35db223fbf42edc53566706514753dc062111d11c1a9f5ae99e53f42e3e51ef05212")]

namespace DeepL.Models.Theming
{
	internal class AssemblyInfo
	{
	}
}
