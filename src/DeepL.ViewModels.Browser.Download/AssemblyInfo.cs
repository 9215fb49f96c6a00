namespace DeepL.ViewModels.Browser.Download;

internal class AssemblyInfo
{
}
