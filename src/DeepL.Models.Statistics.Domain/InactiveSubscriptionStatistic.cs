/*
 * Records an action on the inactive subscription warning; the view kind is fixed to
 * InactiveSubscriptionWarning.
 */
namespace DeepL.Models.Statistics.Domain;

public class InactiveSubscriptionStatistic(InactiveSubscriptionStatistic.Action action) : ViewOpenedStatistic(ViewOpenedKind.InactiveSubscriptionWarning)
{
    public enum Action
    {
        DialogOpened,
        OpenAccountPageButtonClicked,
        GoToAccount, Opened,
    }

    public Action UserAction { get; } = action;
}
