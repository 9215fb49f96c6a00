namespace ViewModels.DependencyInjection;

// The constructor-argument support the texts generator's DI support names (028 AssemblyInfo.cs). No effect here.
internal sealed class ConstructorArgumentCompositeSupport;
