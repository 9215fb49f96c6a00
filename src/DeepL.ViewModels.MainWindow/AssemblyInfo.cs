namespace DeepL.ViewModels.MainWindow;

internal class AssemblyInfo
{
}
