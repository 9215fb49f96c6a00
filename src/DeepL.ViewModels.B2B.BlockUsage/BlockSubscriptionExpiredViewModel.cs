/*
 * Block-wall variant shown when the subscription is inactive. Its button shows the OK text, and it
 * reports the expired-subscription confirmation. BlockUsageContentViewModel swaps it for the
 * anonymous login variant when that button is pressed.
 */
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.B2B.BlockUsage;

public class BlockSubscriptionExpiredViewModel : ViewModelBase, IBlockAccountViewModel, IContainerInstance
{
    public BlockSubscriptionExpiredViewModel(ICurrentTextsViewModel currentTextsViewModel)
    {
        CurrentTextsViewModel = currentTextsViewModel;
    }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    public string ActionCommandText => CurrentTextsViewModel.CurrentTexts.b2b_blockusage_action_ok;

    public B2BBlockUsageWallStatistic.Action StatisticAction => B2BBlockUsageWallStatistic.Action.ConfirmExpiredSubscription;
}
