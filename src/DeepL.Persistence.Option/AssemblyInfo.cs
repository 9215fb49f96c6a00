namespace DeepL.Persistence.Option;

internal class AssemblyInfo
{
}
