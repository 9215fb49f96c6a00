/*
 * A reinstall event with no fields; construction only calls the base constructor.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class ReinstalledStatistic : Statistic
{
    public ReinstalledStatistic() : base()
    {
    }
}
