/*
 * Records a switch to a tab, and its ToString names the target tab.
 */
namespace DeepL.Models.Statistics.Domain;

public class TabSwitchStatistic(TabSwitchStatistic.Tab tab) : Statistic
{
    public enum Tab
    {
        Translator,
        DocumentTranslator,
        HistoryAndSaved,
        Write,
        ImageTranslator,
        DocTrans, History,
    }

    public Tab SwitchedTab { get; } = tab;

    /// <summary>
    /// For example, switching to Write gives the base text followed by " (to tab Write)".
    /// </summary>
    public override string ToString() => base.ToString() + $" (to tab {SwitchedTab})";
}
