namespace DeepL.Utilities.Registry
{
    public interface IRegistryKeyInfo
    {
        string Name { get; }

        string FullName { get; }

        RegistrySpace RegistrySpace { get; }

        IRegistryKey OpenKey(bool readOnly = true);

        IRegistryKey CreateOrOpenKey();

        void DeleteKey();

        void Close();
    }
}
