/*
 * Carries an opaque payload string together with the caller's view kind.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class ExternalStatistic(string payload, ViewOpenedKind viewOpenedKind) : ViewTrackingStatistic(viewOpenedKind)
{

    public string Payload { get; } = payload;
}
