/*
 * Block-wall variant for signed-in free users. It offers a switch-account action and shows the
 * user's email in full and in shortened form. At construction it subscribes to user changes,
 * seeded with the current user and delivered on the main scheduler, so the email properties stay
 * current and their notifications fire there. Dispose ends that subscription.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.B2B.BlockUsage;

public sealed class BlockFreeAccountViewModel : ViewModelBase, IBlockAccountViewModel, IContainerInstance, IDisposable
{
    /// <summary>
    /// Replacement text passed to ShortenAt, together with the '@' separator, when building
    /// ShortenedEmail.
    /// </summary>
    private static readonly string mailReplacement = "****";
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private string email = string.Empty;
    private string shortenedEmail = string.Empty;

    public BlockFreeAccountViewModel(IHiddenMenuAvailable hiddenMenuAvailable, ICurrentUser currentUser, IHaveMainScheduler haveMainScheduler, ICurrentTextsViewModel currentTextsViewModel)
    {
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        CurrentTextsViewModel = currentTextsViewModel;
        currentUser
            .ObserveUserChanges
            .StartWith(currentUser.User)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(UpdateUserData)
            .DisposeLaterBy(compositeDisposable);
    }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    public string ActionCommandText => CurrentTextsViewModel.CurrentTexts.b2b_blockusage_action_switchaccount;

    public B2BBlockUsageWallStatistic.Action StatisticAction => B2BBlockUsageWallStatistic.Action.SwitchAccount;

    public string Email
    {
        get => email;
        private set => SetAndRaisePropertyChanged(ref email, value);
    }

    public string ShortenedEmail
    {
        get => shortenedEmail;
        private set => SetAndRaisePropertyChanged(ref shortenedEmail, value);
    }

    /// <summary>
    /// Reads the hidden-menu flag on each access rather than caching it.
    /// </summary>
    public bool IsEmailToolTipVisible => hiddenMenuAvailable.IsHiddenMenuAvailable;

    private void UpdateUserData(IUser user)
    {
        // ShortenedEmail is assigned before Email, so its change notification is raised first.
        ShortenedEmail = user.EMail.ShortenAt('@', mailReplacement);
        Email = user.EMail;
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
