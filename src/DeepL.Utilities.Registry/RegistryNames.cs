/*
 * Holds the base key path, relative to a hive root, and the names of three registry values.
 */
namespace DeepL.Utilities.Registry;

public static class RegistryNames
{
    public static readonly string RegistryBaseKey = @"SOFTWARE\DeepL";
    public static readonly string RegistryIdValueName = "ID";
    public static readonly string RegistryUninstalledValueName = "Uninstalled";
    public static readonly string RegistryInstalledValueName = "Installed";
}
