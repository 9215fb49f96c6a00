/*
 * Decides whether to show the inactive-subscription warning and turns the dialog's answer into the
 * caller's answer type. The dialog is skipped while a login is busy or the dialog is already on
 * screen.
 */
using System.Threading.Tasks;
using DeepL.Models.Oidc;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Oidc.Display;

namespace DeepL.ViewModels.Oidc;

internal sealed class InactiveSubscriptionWarningPresenter : IInactiveSubscriptionWarningPresenter, IContainerInstance
{
    private readonly IOidcBusyIndicator oidcBusyIndicator;
    private readonly IDisplayInactiveSubscriptionView displayInactiveSubscriptionView;

    public InactiveSubscriptionWarningPresenter(IOidcBusyIndicator oidcBusyIndicator,
        IDisplayInactiveSubscriptionView displayInactiveSubscriptionView)
    {
        this.oidcBusyIndicator = oidcBusyIndicator;
        this.displayInactiveSubscriptionView = displayInactiveSubscriptionView;
    }

    public async Task<InactiveSubscriptionWarningAnswer> ShowWarningAsync()
    {
        // Both cases return AlreadyVisible without awaiting anything, so a login in progress or a
        // second caller never opens a second dialog.
        if (oidcBusyIndicator.IsBusy || displayInactiveSubscriptionView.IsShowing)
        {
            return InactiveSubscriptionWarningAnswer.AlreadyVisible;
        }

        InactiveSubscriptionAnswer answer = await displayInactiveSubscriptionView.ShowAsync();

        // Continue and Canceled map across one to one. Any other value also becomes
        // AlreadyVisible.
        return answer switch
        {
            InactiveSubscriptionAnswer.Continue => InactiveSubscriptionWarningAnswer.Continue,
            InactiveSubscriptionAnswer.Canceled => InactiveSubscriptionWarningAnswer.Canceled,
            _ => InactiveSubscriptionWarningAnswer.AlreadyVisible,
        };
    }
}
