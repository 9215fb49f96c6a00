namespace DeepL.Rpc.Statistics;

// Marks the module for the container's list of assemblies (src/DeepL.DI/DiContext.cs).
internal class AssemblyInfo
{
}
