namespace DeepL.Models.B2B;

internal class AssemblyInfo
{
}
