using DeepL.Utilities.DI;
using DeepL.ViewModels.MainWindow.Titlebar;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.MainWindow.Titlebar;

/// <summary>The data context of the title bar's user badge menu: its texts and its view model.</summary>
public sealed class UserBadgeMenuContext(ICurrentTextsViewModel currentTextsViewModel, IUserBadgeViewModel userBadgeViewModel) : IContainerInstance
{
    public ICurrentTextsViewModel CurrentTextsViewModel { get; } = currentTextsViewModel;

    public IUserBadgeViewModel UserBadgeViewModel { get; } = userBadgeViewModel;
}
