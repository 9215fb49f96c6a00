using System.Threading.Tasks;

namespace DeepL.ViewModels.Oidc.Display
{
    public enum InactiveSubscriptionAnswer
    {
        Continue, // Used to continue the session, possibly by opening the brower
        Cancel, // Used to end the session
        Inconclusive, // Used to let the user exit the app otherwise, without ending the session
        /// <summary>
        /// Canceled has the same value as Cancel, so both names match the same answer.
        /// </summary>
        Canceled = Cancel // revision skew: InactiveSubscriptionViewModel
    }

    public interface IDisplayInactiveSubscriptionView
    {
        Task<InactiveSubscriptionAnswer> ShowAsync();
        bool IsShowing { get; }
    }
}
