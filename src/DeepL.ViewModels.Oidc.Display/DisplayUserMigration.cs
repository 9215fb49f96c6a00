/*
 * Interface for a view that shows the user migration screen.
 */
namespace DeepL.ViewModels.Oidc.Display
{
    public interface IDisplayUserMigrationView
    {
        void Show();
    }
}
