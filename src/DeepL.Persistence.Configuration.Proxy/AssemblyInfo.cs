namespace DeepL.Persistence.Configuration.Proxy;

internal class AssemblyInfo
{
}
