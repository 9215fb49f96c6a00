namespace DeepL.Models.Statistics.Domain;

public class InsertStatistic(ViewOpenedKind viewOpenedKind, string processName, InsertStatistic.InsertTrigger trigger, bool wasSuccessful) : ViewTrackingStatistic(viewOpenedKind)
{
    public enum InsertTrigger
    {
        Unspecified,
        Click,
        Shortcut
    }

    public string ProcessName { get; } = processName;
    public bool WasSuccessful { get; } = wasSuccessful;
    public InsertTrigger Trigger { get; } = trigger;
}
