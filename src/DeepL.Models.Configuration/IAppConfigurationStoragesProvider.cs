/*
 * Supplies the storage instances that are grouped and prioritized by source.
 */
namespace DeepL.Models.Configuration;

internal interface IAppConfigurationStoragesProvider
{
    IEnumerable<IAppConfigurationStorage> Storages { get; }
}
