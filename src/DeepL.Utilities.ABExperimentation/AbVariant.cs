namespace DeepL.Utilities.ABExperimentation;

// The variant of an A/B experiment. A is the control group and the default; the web app names the variants 1 and 2.
public enum AbVariant
{
    A,
    B,
    Defined0 = A,
    Defined1 = B,
}
