/*
 * Adapts a Win32 registry key to IRegistryKey by passing each call straight through, and wraps
 * every sub key it opens or creates with the injected factory so callers only ever see the
 * interface.
 */
using System;
using AqWin32 = Microsoft.Win32.RegistryKey;

namespace DeepL.Utilities.Registry;

internal class RegistryKey : IRegistryKey
{
    private readonly AqWin32 key;
    private readonly Func<AqWin32, IRegistryKey> registryKeyFactory;

    public RegistryKey(AqWin32 key, Func<AqWin32, IRegistryKey> registryKeyFactory)
    {
        this.key = key;
        this.registryKeyFactory = registryKeyFactory;
    }


    public void SetValue(string name, object value) => key.SetValue(name, value);

    public object GetValue(string name) => key.GetValue(name);

    public bool HasValue(string name) => GetValue(name) != null;

    public bool TryGetValue(string name, out object result)
    {
        var value = GetValue(name);
        // A missing value yields a fresh placeholder object rather than null, so callers must rely
        // on the return value to tell found from missing.
        result = value ?? new object();
        return value != null;
    }

    public IRegistryKey CreateSubKey(string name) => registryKeyFactory(key.CreateSubKey(name, true));

    public IRegistryKey OpenSubKey(string name)
    {
        var openSubKey = key.OpenSubKey(name);
        return openSubKey != null ? registryKeyFactory(openSubKey) : null;
    }

    /// <summary>
    /// Removes the named sub key together with all of its descendants.
    /// </summary>
    public void DeleteSubKey(string name) => key.DeleteSubKeyTree(name);

    public void DeleteValue(string name) => key.DeleteValue(name);

    public void Close() => key.Dispose();
}
