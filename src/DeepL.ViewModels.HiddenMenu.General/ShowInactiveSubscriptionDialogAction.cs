/*
 * Adds a diagnostic menu entry that opens the inactive subscription view. The task returned by
 * ShowAsync is not awaited.
 */
using DeepL.ViewModels.Oidc.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

internal class ShowInactiveSubscriptionDialogAction : IShowDialogAction
{
    public ShowInactiveSubscriptionDialogAction(IDisplayInactiveSubscriptionView displayInactiveSubscriptionView)
    {
        Action = () => { displayInactiveSubscriptionView.ShowAsync(); };
    }

    public string Caption { get; } = "Inactive Subscription";

    public Action Action { get; }
}
