/*
 * Abstracts one open registry key: reading, writing and deleting named values, and creating,
 * opening or deleting sub keys until it is closed.
 */
namespace DeepL.Utilities.Registry;

public interface IRegistryKey
{
    void SetValue(string name, object value);

    object GetValue(string name);

    bool HasValue(string name);

    bool TryGetValue(string name, out object result);

    void DeleteValue(string name);

    IRegistryKey CreateSubKey(string name);

    IRegistryKey OpenSubKey(string name);

    void DeleteSubKey(string name);

    void Close();
}
