/*
 * Records an insert into another application, with its trigger and outcome and the caller's view
 * kind.
 */
namespace DeepL.Models.Statistics.Domain;

public class InsertStatistic(ViewOpenedKind viewOpenedKind, string appName, InsertStatistic.InsertTrigger insertTrigger, bool hasChanged) : ViewTrackingStatistic(viewOpenedKind)
{
    public enum InsertTrigger
    {
        Unspecified,
        Click,
        Shortcut,
        OutputBoxInsert, OutputBoxRegenerate, OutputBoxRevert,
    }

    /// <summary>
    /// appName is exposed as ProcessName and hasChanged as WasSuccessful, each passed through
    /// unchanged.
    /// </summary>
    public string ProcessName { get; } = appName;
    public bool WasSuccessful { get; } = hasChanged;
    public InsertTrigger Trigger { get; } = insertTrigger;
}
