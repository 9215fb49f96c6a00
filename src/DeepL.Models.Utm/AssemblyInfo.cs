namespace DeepL.Models.Utm;

internal class AssemblyInfo
{
}
