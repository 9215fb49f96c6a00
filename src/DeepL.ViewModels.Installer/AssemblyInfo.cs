namespace DeepL.ViewModels.Installer;

internal class AssemblyInfo
{
}
