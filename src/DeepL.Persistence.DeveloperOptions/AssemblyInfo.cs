namespace DeepL.Persistence.DeveloperOptions;

internal class AssemblyInfo
{
}
