namespace DeepL.Utilities.Registry
{
    public interface IRegistryKeyInfo
    {
        string Name { get; }

        string FullName { get; }

        RegistrySpace RegistrySpace { get; }

        IRegistryKey OpenKey(bool readOnly = true);

        // revision skew: callers of a later revision open read-only without an argument, name the write access
        // "writable", and ask for an exception instead of null when the key is missing.
        IRegistryKey OpenKey() => OpenKey(readOnly: true);

        IRegistryKey OpenKey(bool writable = false, bool throwOnMissingSubKey = false) =>
            OpenKey(readOnly: !writable) ?? (throwOnMissingSubKey ? throw new System.Collections.Generic.KeyNotFoundException(FullName) : null!);

        IRegistryKey CreateOrOpenKey();

        void DeleteKey();

        void Close();
    }
}
