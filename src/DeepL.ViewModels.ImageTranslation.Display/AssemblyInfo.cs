using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]

namespace DeepL.ViewModels.ImageTranslation.Display;

internal class AssemblyInfo
{
	public AssemblyInfo()
	{
	}
}
