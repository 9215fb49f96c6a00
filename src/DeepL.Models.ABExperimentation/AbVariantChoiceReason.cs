namespace DeepL.Models.ABExperimentation;

// Where the chosen variant comes from, in the order AbFlagSystem asks.
public enum AbVariantChoiceReason
{
    Default,
    Assigned,
    Overwritten,
}
