/*
 * Supplies the order in which configuration sources are consulted, highest priority first.
 */
namespace DeepL.Models.Configuration;

internal interface IAppConfigurationPriority
{
    AppConfigurationSource[] GetPriotizedListOfConfigurationSources();
}
