/*
 * Maps AssistantStatistic to event 4 with six fields covering the user action, deactivation
 * trigger, source text and write style.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class AssistantStatisticMapper : StatisticMapper<AssistantStatistic>
{
    protected override int EventId => 4;

    /// <summary>
    /// Any of these that is null is left out, so a message may carry fewer than six fields.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(AssistantStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("deactivation_trigger", statistic.AssistantDeactivationTrigger),
        ("source_text_length", statistic.SourceTextLength),
        ("source_process_name", statistic.SourceProcessName),
        ("selected_write_style", statistic.SelectedWriteStyle),
        ("write_style_position", statistic.WriteStylePosition),
    ];
}
