namespace DeepL.Views;

internal class AssemblyInfo
{
}
