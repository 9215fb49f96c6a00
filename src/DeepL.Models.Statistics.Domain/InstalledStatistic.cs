/*
 * An install event with no fields; construction only calls the base constructor.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class InstalledStatistic : Statistic
{
    public InstalledStatistic() : base()
    {
    }
}
