/*
 * Maps DownloadStatistic to event 12 with the source, file name, size in bytes and success.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class DownloadStatisticMapper : StatisticMapper<DownloadStatistic>
{
    protected override int EventId => 12;

    /// <summary>
    /// IsSuccess, when a bool, is written as lowercase "true" or "false".
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(DownloadStatistic statistic) =>
    [
        ("source", statistic.Source),
        ("filename", statistic.Filename),
        ("file_size_bytes", statistic.FileSizeInBytes),
        ("is_success", statistic.IsSuccess),
    ];
}
