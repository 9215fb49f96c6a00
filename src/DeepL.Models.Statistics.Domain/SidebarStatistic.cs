/*
 * Records a sidebar action with the caller-supplied history and favorite item counts. The base
 * class always tags it with the Translator view kind.
 */
namespace DeepL.Models.Statistics.Domain;

public class SidebarStatistic(SidebarStatistic.Action action, int historyItemCount, int favoriteItemCount) : ViewTrackingStatistic(ViewOpenedKind.Translator)
{
    public enum Action
    {
        SidebarOpened,
        SidebarClosed,
        SidebarHistoryOpened,
        SidebarFavoriesOpened
    }

    public Action UserAction { get; } = action;
    public int HistoryItemCount { get; } = historyItemCount;
    public int FavoriteItemCount { get; } = favoriteItemCount;
}
