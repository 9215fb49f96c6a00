namespace MrMeeseeks.ResXToViewModelGenerator;

/// <summary>Marks a class whose constructor the DI container composes (the generator's DI support; src/DeepL.ViewModels.Dialogs.Display/MessageBoxButtonInfoFactory.cs). It has no effect here.</summary>
[AttributeUsage(AttributeTargets.Class)]
internal sealed class CompositeConstructorAttribute : Attribute;
