namespace DeepL.Utilities.Statsig;

internal class AssemblyInfo;
