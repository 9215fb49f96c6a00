/*
 * Contract for a user badge: its visibility, its initials text, a writable menu-open flag, and
 * commands to open the menu, show the account and log out.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.MainWindow.Titlebar
{
    public interface IUserBadgeViewModel
    {
        bool IsUserBadgeVisible { get; }
        string UserInitials { get; }
        bool IsUserBadgeMenuOpen { get; set; }
        ICommand OpenUserBadgeMenuCommand { get; }
        ICommand ShowAccountCommand { get; }
        ICommand LogoutCommand { get; }
    }
}
