/*
 * Shared states every browser detector reports; Installed is an alias equal to Activated.
 */
namespace DeepL.Models.Browser.Extensions;

public enum BrowserExtensionState
{
    Unspecified,
    NotInstalled,
    Deactivated,
    Activated,
    Installed = Activated
}


public interface IBrowserExtensionDetector
{
    BrowserExtensionState BrowserExtensionState { get; }
}
