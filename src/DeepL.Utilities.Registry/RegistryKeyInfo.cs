/*
 * Describes one key by its space and relative name and holds at most one open handle to it.
 * Opening and creating share that cached handle and its writability flag, reopening only when no
 * handle is held or write access is requested over a read-only one. Close releases the handle.
 */
using System;

namespace DeepL.Utilities.Registry;

internal class RegistryKeyInfo : IRegistryKeyInfo
{
    public string Name { get; }
    public RegistrySpace RegistrySpace { get; }
    /// <summary>
    /// For CurrentUser and the name SOFTWARE\DeepL this gives HKEY_CURRENT_USER\SOFTWARE\DeepL.
    /// </summary>
    public string FullName => RegistryManager.SpaceRegistryKeys[RegistrySpace].Name + "\\" + Name;

    private readonly Func<Microsoft.Win32.RegistryKey, IRegistryKey> registryKeyFactory;
    private IRegistryKey key;
    private bool keyWritable;

    public RegistryKeyInfo(RegistrySpace space, string name, Func<Microsoft.Win32.RegistryKey, IRegistryKey> registryKeyFactory)
    {
        Name = name;
        RegistrySpace = space;
        this.registryKeyFactory = registryKeyFactory;
    }

    public IRegistryKey OpenKey(bool readOnly)
    {
        // A read-only request can be served by an already cached writable handle.
        if (key is null || (!readOnly && !keyWritable))
        {
            key?.Close();
            var openSubKey = RegistryManager.SpaceRegistryKeys[RegistrySpace].OpenSubKey(Name, !readOnly);
            // Yields null when the key does not exist; nothing is then cached, so the next call
            // tries again.
            key = openSubKey is null ? null : registryKeyFactory(openSubKey);
            keyWritable = !readOnly;
        }
        return key;
    }
    public IRegistryKey CreateOrOpenKey()
    {
        if (key is null || !keyWritable)
        {
            key?.Close();
            var createSubKey = RegistryManager.SpaceRegistryKeys[RegistrySpace].CreateSubKey(Name, true);
            key = registryKeyFactory(createSubKey);
            keyWritable = true;
        }
        return key;
    }

    public void DeleteKey()
    {
        RegistryManager.SpaceRegistryKeys[RegistrySpace].DeleteSubKeyTree(Name);
        key = null;
    }

    public void Close()
    {
        key?.Close();
        key = null;
    }
}
