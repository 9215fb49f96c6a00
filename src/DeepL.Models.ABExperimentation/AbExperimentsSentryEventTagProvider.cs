using DeepL.Utilities.Sentry.Logging;

namespace DeepL.Models.ABExperimentation;

// Tags crash reports with the variant of every experiment the program runs with ("ab.<name>": "A" | "B").
internal sealed class AbExperimentsSentryEventTagProvider : ISentryEventTagProvider
{
    private readonly IAbManageExperiments manageExperiments;

    public AbExperimentsSentryEventTagProvider(IAbManageExperiments manageExperiments)
    {
        this.manageExperiments = manageExperiments;
    }

    public IDictionary<string, string> GetTagsForSentryEvent()
    {
        var tags = new Dictionary<string, string>();
        foreach (var experiment in manageExperiments.ExperimentsInApp)
            tags[$"ab.{experiment.Name}"] = experiment.Variant.ToString();
        return tags;
    }
}
