namespace DeepL.ViewModels.MiniDeepL.QuickTranslate;

internal class AssemblyInfo
{
}
