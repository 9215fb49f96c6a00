using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.DI;

namespace DeepL.Models.ABExperimentation;

internal sealed class AbFlagSystem : IAbFlagSystem, IContainerInstance
{
    private readonly IAbManageExperiments manageExperiments;
    private readonly IAbFlagSystemOverwriteContainer overwriteContainer;
    private readonly Func<AbVariant, AbVariantChoiceReason, IAbReasonedVariantChoice> reasonedVariantChoiceFactory;

    // The choosers only name the implemented experiments (see AbManageExperiments); the choice does not depend on them.
    public AbFlagSystem(
        IAbManageExperiments manageExperiments,
        IAbFlagSystemOverwriteContainer overwriteContainer,
        IAbManageChoosers manageChoosers,
        Func<AbVariant, AbVariantChoiceReason, IAbReasonedVariantChoice> reasonedVariantChoiceFactory)
    {
        this.manageExperiments = manageExperiments;
        this.overwriteContainer = overwriteContainer;
        this.reasonedVariantChoiceFactory = reasonedVariantChoiceFactory;
    }

    public AbVariant ChooseVariantFor(string experimentName)
        => ChooseReasonablyAVariantFor(experimentName).Choice;

    // An overwrite (hidden menu, UI test) beats the variant the server assigned (the persisted one until the
    // first answer of this run); without either the program runs variant A.
    public IAbReasonedVariantChoice ChooseReasonablyAVariantFor(string experimentName)
    {
        if (overwriteContainer.TryGetOverwriteVariantFor(experimentName) is { } overwritten)
            return reasonedVariantChoiceFactory(overwritten, AbVariantChoiceReason.Overwritten);

        if (manageExperiments.TryGetAssignedExperiment(experimentName) is { } assigned)
            return reasonedVariantChoiceFactory(assigned.Variant, AbVariantChoiceReason.Assigned);

        return reasonedVariantChoiceFactory(AbVariant.A, AbVariantChoiceReason.Default);
    }
}
