namespace DeepL.ViewModels.HiddenMenu;

internal class AssemblyInfo
{
}
