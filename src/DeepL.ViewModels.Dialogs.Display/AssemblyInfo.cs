using System.Runtime.CompilerServices;
using MrMeeseeks.ResXToViewModelGenerator.Attributes;
using ViewModels.Dialogs.Display.Texts.DependencyInjection;

[assembly: GenerateViewModelResultAssemblyAttribute<CompositeConstructor, ViewModels.DependencyInjection.ConstructorArgumentCompositeSupport>]

[assembly: InternalsVisibleTo("ViewModels.Dialogs.Display.Windows")]

namespace DeepL.ViewModels.Dialogs.Display;

internal class AssemblyInfo;
