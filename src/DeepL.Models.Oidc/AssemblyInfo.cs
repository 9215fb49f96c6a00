namespace DeepL.Models.Oidc;

internal class AssemblyInfo
{
}
