/*
 * Records a change to an excluded application, with its kind and scenario.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class ExcludedApplicationStatistic : ViewTrackingStatistic
{
    /// <summary>
    /// Attributes the event to the Settings view.
    /// </summary>
    public ExcludedApplicationStatistic(string excludedApplication, ExcludedApplicationStatisticKind kind, ExcludedApplicationStatisticForScenario scenario) : base(ViewOpenedKind.Settings)
    {
        ExcludedApplication = excludedApplication;
        Kind = kind;
        Scenario = scenario;
    }
    /// <summary>
    /// Same as the constructor above, except that the caller chooses the view. Both constructors
    /// set the same three properties, so any new property must be assigned in each.
    /// </summary>
    public ExcludedApplicationStatistic(string excludedApplication, ExcludedApplicationStatisticKind kind, ExcludedApplicationStatisticForScenario scenario, ViewOpenedKind viewOpenedKind) : base(viewOpenedKind)
    {
        ExcludedApplication = excludedApplication;
        Kind = kind;
        Scenario = scenario;
    }

    public string ExcludedApplication { get; }
    public ExcludedApplicationStatisticKind Kind { get; }
    public ExcludedApplicationStatisticForScenario Scenario { get; }
}
