namespace DeepL.Models.OptionsHandling;

internal class AssemblyInfo
{
}
