/*
 * A variant choice together with the reason AbFlagSystem picked it.
 */
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

public interface IAbReasonedVariantChoice
{
    AbVariant Choice { get; }
    AbVariantChoiceReason Reason { get; }
}
