namespace DeepL.Models.Browser.Extensions;

internal class AssemblyInfo
{
}
