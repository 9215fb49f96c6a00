/*
 * Enums for the scenario an application exclusion applies to and for what happened to it.
 */
namespace DeepL.Models.Statistics.Domain;

public enum ExcludedApplicationStatisticForScenario
{
    Shortcut,
    Assistant,
    ClipboardUpload, Translation,
}

public enum ExcludedApplicationStatisticKind
{
    Added,
    Removed,
    AssistantDeactivated, List, Removal,
}
