/*
 * Common shape of the block-wall account variants: each provides localized texts, its button label
 * and the statistic action it reports.
 */
using DeepL.Models.Statistics.Domain;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IBlockAccountViewModel
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    string ActionCommandText { get; }

    B2BBlockUsageWallStatistic.Action StatisticAction { get; }
}
