/*
 * Finds the storage that should serve a given setting, or returns null.
 */
namespace DeepL.Models.Configuration;

internal interface IAppConfigurationStorages
{
    IAppConfigurationStorage? GetStorageForSetting(string settingName);
}
