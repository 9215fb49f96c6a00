/*
 * Extension state for statistics; Unspecified is the value an unset field keeps.
 */
namespace DeepL.Models.Statistics;

public enum BrowserExtensionStatisticState
{
    Unspecified,
    NotInstalled,
    Activated,
    Deactivated
}
