/*
 * Adds a diagnostic menu entry whose action is the user migration view's Show method, captured as
 * a delegate at construction.
 */
using DeepL.ViewModels.Oidc.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

internal sealed class ShowUserMigrationViewDialogAction : IShowDialogAction
{
    public ShowUserMigrationViewDialogAction(IDisplayUserMigrationView displayUserMigrationView)
    {
        Action = displayUserMigrationView.Show;
    }

    public string Caption { get; } = "User login migration";

    public Action Action { get; }
}
