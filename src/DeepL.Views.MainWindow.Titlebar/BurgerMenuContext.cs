using DeepL.Utilities.DI;
using DeepL.ViewModels.MainWindow.Titlebar;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.MainWindow.Titlebar;

/// <summary>The data context of the title bar's burger menu: its texts and its view model.</summary>
public sealed class BurgerMenuContext(ICurrentTextsViewModel currentTextsViewModel, IBurgerMenuViewModel burgerMenuViewModel) : IContainerInstance
{
    public ICurrentTextsViewModel CurrentTextsViewModel { get; } = currentTextsViewModel;

    public IBurgerMenuViewModel BurgerMenuViewModel { get; } = burgerMenuViewModel;
}
