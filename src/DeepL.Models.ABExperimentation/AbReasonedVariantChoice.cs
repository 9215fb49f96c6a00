/*
 * Record that pairs a chosen variant with the source of that choice.
 */
using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

internal sealed record AbReasonedVariantChoice(AbVariant Choice, AbVariantChoiceReason Reason) : IAbReasonedVariantChoice;
