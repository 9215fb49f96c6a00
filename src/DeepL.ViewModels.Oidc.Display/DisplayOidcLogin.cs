/*
 * Interface for showing the OIDC login screen, on its own or with the main window.
 */
using DeepL.ViewModels.MainWindow.Display;

namespace DeepL.ViewModels.Oidc.Display
{
    public interface IDisplayOidcLogin
    {
        void Show();
        /// <summary>
        /// If no page is given, the main window opens on its Settings page.
        /// </summary>
        void ShowWithMainWindow(MainWindowPage mainWindowPage = MainWindowPage.Settings);
    }
}
