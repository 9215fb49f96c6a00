/*
 * Declares what a burger-menu view model must expose: whether the menu is open, which optional
 * items are visible, and one command per menu action, all via WPF's ICommand.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.MainWindow.Titlebar
{
    public interface IBurgerMenuViewModel
    {
        /// <summary>
        /// This open state is the only member with a setter, so it is the one value a consumer can
        /// write.
        /// </summary>
        bool IsBurgerMenuOpen { get; set; }
        bool IsHiddenMenuItemVisible { get; }
        bool IsAccountMenuItemVisible { get; }
        bool IsLogoutMenuItemVisible { get; }
        ICommand ShowBurgerMenuCommand { get; }
        ICommand ShowPreferencesCommand { get; }
        ICommand CheckForUpdatesCommand { get; }
        ICommand ShowPrivacyCommand { get; }
        ICommand ShowFeaturesModalCommand { get; }
        ICommand ShowAboutCommand { get; }
        ICommand ShowSupportCommand { get; }
        ICommand ShowCrossPromotionCommand { get; }
        ICommand CopyShareLinkCommand { get; }
        ICommand ShowHiddenMenuCommand { get; }
        /// <summary>
        /// Account and logout commands share names and types with IUserBadgeViewModel, so one class
        /// can satisfy both interfaces with single members.
        /// </summary>
        ICommand ShowAccountCommand { get; }
        ICommand CloseAppCommand { get; }
        ICommand LogoutCommand { get; }
        bool IsFeaturesModalItemVisible { get; }
    }
}
