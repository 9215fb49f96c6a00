/*
 * Interface for showing OIDC sign-up; both calls take a utmCampaign string.
 */
using DeepL.ViewModels.MainWindow.Display;

namespace DeepL.ViewModels.Oidc.Display
{
    public interface IDisplayOidcSignUp
    {
        void Show(string utmCampaign);
        /// <summary>
        /// If no page is given, the main window opens on its Settings page.
        /// </summary>
        void ShowWithMainWindow(string utmCampaign, MainWindowPage mainWindowPage = MainWindowPage.Settings);
    }
}
