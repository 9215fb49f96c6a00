namespace DeepL.Rpc.Statistics;

// Marks the module for the container's list of assemblies (101_DI i18n-tool/DiContext.cs).
internal class AssemblyInfo
{
}
