/*
 * Read-only view of one configuration setting: its source, name, value and whether it can be
 * edited.
 */
namespace DeepL.ViewModels.HiddenMenu.Configuration;

public interface IHiddenMenuAppConfigurationSettingViewModel
{
    string SourceName { get; }

    string Name { get; }

    string Value { get; }

    bool IsReadOnly { get; }
}
