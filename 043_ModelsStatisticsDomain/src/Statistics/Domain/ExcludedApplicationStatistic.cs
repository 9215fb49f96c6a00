namespace DeepL.Models.Statistics.Domain;

public enum ExcludedApplicationStatisticForScenario
{
    Shortcut,
    Assistant
}

public enum ExcludedApplicationStatisticKind
{
    Added,
    Removed
}
