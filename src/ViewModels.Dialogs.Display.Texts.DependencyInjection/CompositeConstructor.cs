namespace ViewModels.Dialogs.Display.Texts.DependencyInjection;

// The composite-constructor marker the texts generator's DI support names (028 AssemblyInfo.cs). No effect here.
internal sealed class CompositeConstructor;
