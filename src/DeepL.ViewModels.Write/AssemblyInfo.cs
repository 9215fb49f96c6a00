namespace DeepL.ViewModels.Write;

internal class AssemblyInfo
{
}
