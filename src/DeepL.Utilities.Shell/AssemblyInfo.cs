using DeepL.Utilities.DI.Attributes;

namespace DeepL.Utilities.Shell;

internal class AssemblyInfo
{

}
