namespace MrMeeseeks.ResXToViewModelGenerator.Attributes;

// The texts generator's assembly switch: which attribute marks composite constructors and which type gives
// constructor-argument support for the generated texts view models. The generator is not used here; no effect.
[AttributeUsage(AttributeTargets.Assembly)]
internal sealed class GenerateViewModelResultAssemblyAttribute<TCompositeConstructorAttribute, TConstructorArgumentSupport> : Attribute;
