namespace DeepL.ViewModels.Write.Bridge;

internal class AssemblyInfo
{
}
