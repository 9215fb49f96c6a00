namespace MrMeeseeks.ResXToViewModelGenerator;

/// <summary>Marks a class whose constructor the DI container composes (the generator's DI support; 028_ViewModelsDialogsDisplay MessageBoxButtonInfoFactory). It has no effect here.</summary>
[AttributeUsage(AttributeTargets.Class)]
internal sealed class CompositeConstructorAttribute : Attribute;
