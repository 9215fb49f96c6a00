using System.Runtime.CompilerServices;

/// <summary>
/// Assembly definition
/// </summary>
[assembly: InternalsVisibleTo("DeepL.Utilities.Test.UiTest")]
namespace DeepL.Utilities.UiTest
{
	class AssemblyInfo
	{
	}
}
