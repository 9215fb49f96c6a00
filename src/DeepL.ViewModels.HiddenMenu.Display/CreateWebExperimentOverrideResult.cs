using DeepL.Utilities.ABExperimentation;

namespace DeepL.ViewModels.HiddenMenu.Display;

/// <summary>A web experiment override entered in the hidden menu: experiment name, id and the variant to force.</summary>
public sealed record CreateWebExperimentOverrideResult(string Name, int Id, AbVariant Variant);
