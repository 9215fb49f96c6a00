namespace DeepL.ViewModels.About;

internal class AssemblyInfo
{
}
