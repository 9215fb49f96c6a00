namespace DeepL.ViewModels;

internal class AssemblyInfo
{
    // The assembly the mocking library generates its proxies in; it is given access to the internals.
    public const string DynamicAssemblyName = "DynamicProxyGenAssembly2";
}
