/*
 * Lists the formality options a document translation statistic can record.
 */
namespace DeepL.Models.Statistics.Domain;

public enum DocTransStatisticFormality
{
    Unspecified,
    Formal,
    Informal,
    Automatic
}
