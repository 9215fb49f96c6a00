using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

// The variant the program runs with for an experiment.
public interface IAbFlagSystem
{
    AbVariant ChooseVariantFor(string experimentName);

    IAbReasonedVariantChoice ChooseReasonablyAVariantFor(string experimentName);
}
