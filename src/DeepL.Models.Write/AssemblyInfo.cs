#pragma warning disable IDISP001
[assembly: System.Resources.NeutralResourcesLanguage("en")]
namespace DeepL.Models.Write
{
    internal class AssemblyInfo
    {
    }
}
