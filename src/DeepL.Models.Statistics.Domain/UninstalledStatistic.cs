/*
 * Marks an uninstall as a statistic that carries no data of its own.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class UninstalledStatistic : Statistic
{
}
