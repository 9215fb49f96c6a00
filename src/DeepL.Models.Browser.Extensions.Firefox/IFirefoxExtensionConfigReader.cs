/*
 * Flags for one Firefox add-on, refreshed by calling ReadExtensionConfig before reading them.
 */
namespace DeepL.Models.Browser.Extensions.Firefox;

internal interface IFirefoxExtensionConfigReader
{
    bool IsActive { get; }
    bool IsUserDisabled { get; }
    bool IsAppDisabled { get; }
    bool IsPendingUninstall { get; }

    void ReadExtensionConfig();
}
